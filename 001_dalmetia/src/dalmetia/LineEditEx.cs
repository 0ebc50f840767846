/*
 * Wraps a borderless DevExpress TextEdit, inset one pixel, in a user control that paints a
 * one-pixel frame in LineColor around it. Keys typed in the inner editor drive the control: Enter
 * raises BtnClick, and Escape clears the value unless the text is empty or read-only. The editor's
 * Leave and Validating are raised again through this control's own events, with the control as
 * sender. Every edit value change asks the container to validate. ReadOnly is kept both in a field
 * and on the editor, and the field is pushed to the editor again on Load.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using ixnotia;

namespace dalmetia
{
    /// <summary>
    /// 自定义文本框,自带取消和取消按钮
    /// 在EditValueChanged方法中调用了base.Validate();
    /// 可验证事件内触发事件。
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class LineEditEx : DevExpress.XtraEditors.XtraUserControl
    {
        #region 成员变量
        /// <summary>
        /// 线条颜色
        /// </summary>
        private Color _lineColor;

        /// <summary>
        /// 是否只读
        /// </summary>
        private bool _readOnly;

        private bool m_EnabledMouseEffect = true;

        /// <summary>
        /// 字体颜色
        /// </summary>
        private Color _foreColor;
        #endregion

        #region 事件
        /// <summary>
        /// Backing delegate for BtnClick; it is invoked only from LineEdit_BtnClick, which this
        /// control reaches when Enter is pressed in the editor.
        /// </summary>
        private EventHandler _btnClick;

        /// <summary>
        /// Backing delegate for the hiding Leave event; it fires when the inner editor, not the
        /// user control, loses focus.
        /// </summary>
        private EventHandler _leave;

        /// <summary>
        /// Backing delegate for the hiding Validating event; it is fed by the editor's Validating,
        /// so handlers receive that editor's CancelEventArgs typed as EventArgs.
        /// </summary>
        private EventHandler _validating;
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The only child control; Text, EditValue, NullValuePrompt, ReadOnly and BeUsedAsDecimal
        /// all read or write it.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit textEdit;

        public LineEditEx()
        {
            InitializeComponent();
        }

        #region 属性

        /// <summary>
        /// 线条颜色
        /// </summary>
        [Description("线条颜色")]
        [Category("自定义")]
        public Color LineColor
        {
            get
            {
                return _lineColor;
            }
            set
            {
                _lineColor = value;
                // Repaints so OnPaint draws the frame in the new colour at once.
                Invalidate();
            }
        }

        /// <summary>
        /// 空文本时的提示信息
        /// </summary>
        [Description("空文本时的提示信息")]
        [Category("自定义")]
        public string NullValuePrompt
        {
            get
            {
                // Kept on the editor's properties, not on this control, so it follows the editor.
                return TextEditControl.Properties.NullValuePrompt;
            }
            set
            {
                TextEditControl.Properties.NullValuePrompt = value;
            }
        }

        /// <summary>
        /// 是否启用鼠标效果
        /// </summary>
        [Description("是否启用鼠标效果")]
        [Category("自定义")]
        public bool EnabledMouseEffect
        {
            get
            {
                return m_EnabledMouseEffect;
            }
            set
            {
                m_EnabledMouseEffect = value;
            }
        }

        /// <summary>
        /// Hides the control's own Text: reads and writes the inner editor's text, which IsEmpty
        /// and PrintControlInfo also use.
        /// </summary>
        public String Text
        {
            get
            {
                return TextEditControl.Text;
            }
            set
            {
                TextEditControl.Text = value;
            }
        }

        /// <summary>
        /// Passes straight through to the inner editor; Clean_Click clears the control by setting
        /// this editor value to null.
        /// </summary>
        public Object EditValue
        {
            get
            {
                return TextEditControl.EditValue;
            }
            set
            {
                TextEditControl.EditValue = value;
            }
        }

        /// <summary>
        /// 读写ReadOnly值
        /// 设置了ReadOnly值，MouseEffect属性会被屏蔽。
        /// </summary>
        [Description("读写ReadOnly值")]
        [Category("自定义")]
        public bool ReadOnly
        {
            get
            {
                // The field is only a fallback for when the editor does not exist; otherwise the
                // editor's own flag answers, so a change made directly on TextEditControl shows
                // here.
                if (TextEditControl == null)
                    return _readOnly;
                return this.TextEditControl.Properties.ReadOnly;
            }
            set
            {
                // Remembered so LineEditEx_Load can apply it to the editor again.
                _readOnly = value;
                if (TextEditControl != null)
                {
                    TextEditControl.Properties.ReadOnly = value;
                }
            }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        [Description("字体颜色")]
        [Category("自定义")]
        public Color ForeColor
        {
            get
            {
                // Returns the last value set here, not the editor's appearance, so colour changes
                // made directly on TextEditControl are not reflected.
                return _foreColor;
            }
            set
            {
                _foreColor = value;
                if (TextEditControl != null)
                {
                    TextEditControl.Properties.Appearance.ForeColor = value;
                }
            }
        }

        public DevExpress.XtraEditors.TextEdit TextEditControl
        {
            get
            {
                return textEdit;
            }
        }

        /// <summary>
        /// 文本是否为空
        /// </summary>
        private bool IsEmpty
        {
            get
            {
                // True when the editor text is null or empty; Clean_Click uses it to skip clearing
                // a box with no text.
                return string.IsNullOrEmpty(Text);
            }
        }
        #endregion


        #region 文本格式化


        /// <summary>
        /// 设置Edit值以小数进行显示
        /// </summary>
        /// <param name="initID">小数位数</param>
        public void BeUsedAsDecimal(int initID = 3)
        {
            // Resets any casing conversion before the numeric format is applied.
            TextEditControl.Properties.CharacterCasing = CharacterCasing.Normal;

            // The zero count fixes the decimal places: 3 gives "#0.000", so 5 is shown as 5.000. A
            // negative count makes the String constructor throw ArgumentOutOfRangeException.
            var zeros = new String('0', initID);
            TextEditControl.Properties.EditFormat.FormatString = "#0." + zeros;
            TextEditControl.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            // The same pattern serves as a numeric edit mask, so the editor formats and masks
            // input with the same number of decimals.
            TextEditControl.Properties.Mask.EditMask = "#0." + zeros;
            TextEditControl.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        }

        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var pen = new System.Drawing.Pen(LineColor))
            {
                // Width - 1 and Height - 1 keep the right and bottom edges inside the client area,
                // because a one-pixel rectangle covers Width + 1 pixels; a 150×22 control frames
                // pixels 0–149 by 0–21.
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        #region 事件处理过程
        #region 显示事件

        /// <summary>
        /// 按钮点击时发生
        /// </summary>
        [Category("自定义")]
        [Description("按钮点击事件")]
        public new event EventHandler BtnClick
        {
            add
            {
                _btnClick += value;
            }
            remove
            {
                _btnClick -= value;
            }
        }

        /// <summary>
        /// 当控件不再是窗体的活动控件时发生
        /// </summary>
        [Category("自定义")]
        [Description("当控件不再是窗体的活动控件时发生")]
        public new event EventHandler Leave
        {
            add
            {
                _leave += value;
            }
            remove
            {
                _leave -= value;
            }
        }

        /// <summary>
        /// 当控件验证时发生
        /// </summary>
        [Category("自定义")]
        [Description("当控件验证时发生")]
        public new event EventHandler Validating
        {
            add
            {
                _validating += value;
            }
            remove
            {
                _validating -= value;
            }
        }
        #endregion

        #region 控件事件

        private void LineEdit_BtnClick(object sender, EventArgs e)
        {
            // Sender is this control, not the inner editor.
            if (_btnClick != null)
            {
                _btnClick(this, e);
            }
        }

        private void Clean_Click(object sender, EventArgs e)
        {
            // Does nothing on an empty or read-only box, so Escape never alters a read-only value.
            if (IsEmpty || ReadOnly)
                return;
            // Going from a non-empty value to null changes the editor value, so EditValueChanged
            // and the validation after it run for the clear too.
            TextEditControl.EditValue = null;
        }

        private void LineEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Runs container validation on every value change, including typing and the Escape
            // clear, not only when focus leaves.
            base.Validate();
        }

        private void LineEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Carriage return is Enter, which acts as the button; the escape character clears
            // through the same guards as Clean_Click.
            if (e.KeyChar == '\r')
            {
                LineEdit_BtnClick(sender, EventArgs.Empty);
            }
            else if (e.KeyChar == '\u001b')
            {
                Clean_Click(sender, EventArgs.Empty);
            }
        }

        private void LineEditEx_Load(object sender, EventArgs e)
        {
            // Applies the stored read-only flag again once the control loads, so the editor
            // matches the last value given to ReadOnly.
            TextEditControl.Properties.ReadOnly = _readOnly;
        }

        private void LineEdit_Leave(object sender, EventArgs e)
        {
            if (_leave != null)
            {
                _leave(this, e);
            }
        }

        private void M_textEdit_Validating(object sender, CancelEventArgs e)
        {
            // Passes the editor's own CancelEventArgs on, so a handler that casts e back can set
            // Cancel on the editor's validation.
            if (_validating != null)
            {
                _validating(this, e);
            }
        }

        #endregion

        #endregion

        #region 方法
        /// <summary>
        /// 将控件大小设置为文本内容加上边框大小。
        /// </summary>
        public void SetIdeaHeight()
        {
            // The editor sits at (1,1), so adding 2 leaves one pixel of frame above and below it;
            // an editor height of 20 gives 22, the default control height.
            Height = TextEditControl.Height + 2;
        }
        #endregion

        #region 调试
        /// <summary>
        /// 输出信息
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG"), System.Diagnostics.Conditional("TRACE")]
        public void PrintControlInfo()
        {
            // The Conditional attributes drop calls to this method from builds that define neither
            // DEBUG nor TRACE.
            System.Diagnostics.Debug.WriteLine(Text);
            System.Diagnostics.Debug.WriteLine(ReadOnly);
            System.Diagnostics.Debug.WriteLine(LineColor);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container; child controls are disposed by base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the editor at (1,1), 148 wide inside a 150-wide control, so the painted frame
        /// shows on every side. Left and right anchors stretch it with the control's width, but its
        /// height is not anchored, so SetIdeaHeight matches the control to it. All four editor
        /// events are subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textEdit = new DevExpress.XtraEditors.TextEdit();
            this.SuspendLayout();
            // 
            // textEdit
            // 
            this.textEdit.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textEdit.Location = new Point(1, 1);
            this.textEdit.Name = "textEdit";
            this.textEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEdit.Size = new Size(148, 20);
            this.textEdit.TabIndex = 0;
            this.textEdit.EditValueChanged += new EventHandler(this.LineEdit_EditValueChanged);
            this.textEdit.KeyPress += new KeyPressEventHandler(this.LineEdit_KeyPress);
            this.textEdit.Leave += new EventHandler(this.LineEdit_Leave);
            this.textEdit.Validating += new CancelEventHandler(this.M_textEdit_Validating);
            // 
            // LineEditEx
            // 
            this.Controls.Add(this.textEdit);
            this.Name = "LineEditEx";
            this.Size = new Size(150, 22);
            this.Load += new EventHandler(this.LineEditEx_Load);
            this.ResumeLayout(false);
        }
    }
}
