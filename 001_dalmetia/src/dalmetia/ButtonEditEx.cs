/*
 * Wraps a DevExpress ButtonEdit in a user control that paints a one-pixel border in LineColor. The
 * editor's button click, Leave and Validating are republished as this control's BtnClick, Leave
 * and Validating events. Text, EditValue, ForeColor and NullValuePrompt pass through to the inner
 * editor. Most editor events (enter, text or value change, key press, validation, leave, lost
 * focus) end in Refresh so the border is redrawn. WorkStatus picks one of four border and paint
 * setups for the editor, and a static field remembers the first instance built until that instance
 * is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Diagnostics;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.Skins;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;

namespace dalmetia
{
    [DefaultEvent("BtnClick")]
    public partial class ButtonEditEx : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 线条颜色
        /// </summary>
        private System.Drawing.Color m_LineColor;
        /// <summary>
        /// 是否启用鼠标效果
        /// </summary>
        private bool m_EnabledMouseEffect = true;
        /// <summary>
        /// 字体颜色
        /// </summary>
        private System.Drawing.Color m_ForeColor = SystemColors.WindowText;
        /// <summary>
        /// 按钮控件的工作状态
        /// </summary>
        private ButtonEditEx.EWorkStatus m_WorkStatus;
        /// <summary>
        /// 当控件不再是窗体的活动控件时发生
        /// </summary>
        private EventHandler m_Leave;
        /// <summary>
        /// Raised with the inner editor's CancelEventArgs, so a handler that casts e back and sets
        /// Cancel cancels the inner editor's validation.
        /// </summary>
        private EventHandler m_Validating;
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        private EventHandler m_BtnClick;
        private IContainer components;

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Description("按钮点击事件"), Category("自定义")]
        public event EventHandler BtnClick
        {
            // Subscribers get the inner ButtonEdit as sender, not this control, and e is the
            // editor's ButtonPressedEventArgs telling which button was pressed.
            add { m_BtnClick += value; }
            remove { m_BtnClick -= value; }
        }
        /// <summary>
        /// 当控件不再是窗体的活动控件时发生
        /// </summary>
        [Description("当控件不再是窗体的活动控件时发生"), Category("自定义")]
        public event EventHandler Leave
        {
            // Declared without new, this hides Control.Leave, so only subscribers that go through
            // a ButtonEditEx reference receive the editor's forwarded Leave.
            add { m_Leave += value; }
            remove { m_Leave -= value; }
        }
        /// <summary>
        /// 当控件验证时发生
        /// </summary>
        [Description("当控件验证时发生"), Category("自定义")]
        public event EventHandler Validating
        {
            add { m_Validating += value; }
            remove { m_Validating -= value; }
        }
        /// <summary>
        /// 按钮内嵌的编辑框
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit buttonEdit1;

        /// <summary>
        /// Holds the first ButtonEditEx constructed. Later instances do not replace it, and it
        /// returns to null only when that instance is disposed.
        /// </summary>
        internal static ButtonEditEx s_FirstEditor;

        public ButtonEditEx()
        {
            // The editor subscriptions below need buttonEdit1, so they follow InitializeComponent.
            InitializeComponent();
            buttonEdit1.Leave += OnEditLeave;
            buttonEdit1.Validating += OnEditValidating;
            buttonEdit1.EditValueChanged += new EventHandler(OnEditValueChanged);
            buttonEdit1.TextChanged += new EventHandler(OnEditTextChanged);
            buttonEdit1.Enter += new EventHandler(OnEditEnter);
            buttonEdit1.LostFocus += new EventHandler(OnEditLostFocus);
            buttonEdit1.ButtonClick += OnEditButtonClick;
            buttonEdit1.KeyPress += OnEditKeyPress;
            buttonEdit1.Click += OnEditClick;


            if (ButtonEditEx.s_FirstEditor == null)
                ButtonEditEx.s_FirstEditor = this;
        }

        #region 属性

        /// <summary>
        /// 线条颜色
        /// </summary>
        [Description("线条颜色"), Category("自定义")]
        public Color LineColor
        {
            get { return m_LineColor; }
            set
            {
                m_LineColor = value;
                // Refresh redraws the outer rectangle at once. The editor's own border colour is
                // copied from m_LineColor only inside SetEditStyle, so for FullOpen and Disabled
                // it changes on the next WorkStatus assignment.
                this.Refresh();
            }
        }
        /// <summary>
        /// 空文本时的提示信息
        /// </summary>
        [Description("空文本时的提示信息"), Category("自定义")]
        public string NullValuePrompt
        {
            get { return buttonEdit1.Properties.NullValuePrompt; }
            set
            {
                buttonEdit1.Properties.NullValuePrompt = value;
            }
        }
        /// <summary>
        /// 是否启用鼠标效果
        /// </summary>
        [Description("是否启用鼠标效果"), Category("自定义")]
        public bool EnabledMouseEffect
        {
            get { return m_EnabledMouseEffect; }
            set { m_EnabledMouseEffect = value; this.Refresh(); }
        }
        /// <summary>
        /// 读写Text值
        /// </summary>
        [Description("读写Text值"), Category("自定义")]
        public string Text
        {
            // Like Leave, Validating and ForeColor, this hides the Control member of the same
            // name. Reading goes through EditValue rather than the editor's Text, so a null value
            // reads back as an empty string and a non-string value comes back through ToString.
            // The setter writes the editor's Text.
            get
            {
                if (this.EditValue == null)
                    return string.Empty;
                else
                    return this.EditValue.ToString();
            }
            set { buttonEdit1.Text = value; }
        }
        /// <summary>
        /// 读写EditValue值
        /// </summary>
        [Description("读写EditValue值"), Category("自定义")]
        public object EditValue
        {
            get { return buttonEdit1.EditValue; }
            set { buttonEdit1.EditValue = value; }
        }

        /// <summary>
        /// 字体颜色
        /// </summary>
        [Description("字体颜色"), Category("自定义")]
        public Color ForeColor
        {
            get { return m_ForeColor; }
            set
            {
                // The field is kept as well because SetEditStyle reapplies m_ForeColor to the
                // editor every time WorkStatus changes.
                buttonEdit1.ForeColor = value;
                m_ForeColor = value;
                this.Refresh();
            }
        }
        /// <summary>
        /// 按钮控件的工作状态
        /// </summary>
        public EWorkStatus WorkStatus
        {
            get { return m_WorkStatus; }
            set
            {
                // Restyling happens before Refresh so the repaint shows the new border.
                m_WorkStatus = value;
                SetEditStyle();
                this.Refresh();
            }
        }

        public ButtonEdit ButtonEditControl
        {
            get { return buttonEdit1; }
        }

        #endregion

        /// <summary>
        /// 格式化当前输入框为保留多少的小数输入格式
        /// </summary>
        /// <param name="asset_length">保留小数的长度</param>
        public void BeUsedAsDecimal(int asset_length = 3)
        {
            // Builds a regular-expression mask with asset_length inserted as given. With the
            // default 3 the mask is -?\d+(\.\d{0,3})?, which accepts 12, -12.5 and 12. but not
            // 12.3456, since at most three digits may follow the point. IgnoreMaskBlank lets the
            // editor lose focus while empty.
            buttonEdit1.Properties.Mask.EditMask = @"-?\d+(\.\d{0," + asset_length + "})?";  //设置小数点后的小数个数
            buttonEdit1.Properties.Mask.MaskType = MaskType.RegEx;
            buttonEdit1.Properties.Mask.IgnoreMaskBlank = true;
        }

        /// <summary>
        /// 绘制边框
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SetGDIHigh2();
            // NewClient returns true unconditionally, so the border is drawn on every paint.
            if (ButtonEditEx.NewClient())
            {
                // A one-pixel pen covers width+1 pixels, so Width - 1 and Height - 1 keep the
                // frame inside the control; for a 100 by 24 control it runs from (0,0) to (99,23).
                using (var pen = new Pen(m_LineColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
            base.OnPaint(e);
        }


        #region lamda表达式
        private void OnEditEnter(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void OnEditButtonClick(object sender, ButtonPressedEventArgs e)
        {
            m_BtnClick?.Invoke(sender, e);
        }

        private void OnEditTextChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void OnEditValueChanged(object sender, EventArgs e)
        {
            this.Refresh();
        }

        void OnEditKeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPress is raised on the UI thread, where Invoke runs the delegate synchronously,
            // so this behaves like a direct Refresh.
            this.Invoke((EventHandler)(delegate
            {
                this.Refresh();
            }));
        }

        private void OnEditClick(object sender, EventArgs e)
        {
            // Raises this control's Click so subscribers of the wrapper also hear clicks on the
            // inner editor.
            this.OnClick(e);
        }

        void OnEditValidating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Invoke((EventHandler)(delegate
            {
                this.Refresh();
            }));
            // Forwarded after the refresh, with this control as sender and the editor's
            // CancelEventArgs as e.
            m_Validating?.Invoke(this, e);
        }

        void OnEditLeave(object sender, EventArgs e)
        {
            // On the UI thread the refresh runs directly. From another thread it is marshalled
            // only while the control is neither disposed nor disposing, since Invoke on a disposed
            // control throws. The Leave event is raised in either case, on the calling thread.
            if (this.InvokeRequired == false)
            {
                this.Refresh();
            }
            else if (this.InvokeRequired == true && !IsDisposed && !Disposing)  //在线程中刷新界面
            {
                this.Invoke((EventHandler)(delegate { this.Refresh(); }));
            }
            m_Leave?.Invoke(this, e);
        }

        void OnEditLostFocus(object sender, EventArgs e)
        {
            this.Refresh();
        }


        #endregion
        /// <summary>
        /// 设置控件高度，保持控件高度的统一
        /// </summary>
        public void SetIdeaHeight()
        {
            // With a text editor, the inner editor gets the shared normal-border height and the
            // control resizes to match. With DisableTextEditor the editor takes the control's
            // current height instead. AutoHeight is turned off in both cases because otherwise the
            // editor sizes itself from its font and ignores Height.
            if (buttonEdit1.Properties.TextEditStyle != TextEditStyles.DisableTextEditor)
            {
                buttonEdit1.Properties.AutoHeight = false;
                buttonEdit1.Height = BrivonorPublicConst.GetControlHeightWithNormalBorder();
                this.Height = buttonEdit1.Height;
            }
            else
            {
                buttonEdit1.Properties.AutoHeight = false;
                buttonEdit1.Height = this.Height;
            }
        }


        #region 辅助工具

        #region
        /// <summary>
        /// 打印控件信息
        /// </summary>
        [Conditional("DEBUG"), Conditional("TRACE")]
        public void PrintControlInfo()
        {
            // The Conditional attributes mean calls to this method are compiled in only where
            // DEBUG or TRACE is defined.
            Console.WriteLine("Height1=" + this.Height);
        }

        bool IsFirstEditor()
        {
            if (ButtonEditEx.s_FirstEditor == this)
            {
                return true;
            }
            return false;
        }
        #endregion
        #endregion

        #region 重写底层的方法，达到需要的样式

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Clearing s_FirstEditor lets the next ButtonEditEx constructed claim it; instances
            // that already exist do not.
            GC.SuppressFinalize(this);
            if (ButtonEditEx.s_FirstEditor == this)
                ButtonEditEx.s_FirstEditor = null;
            base.Dispose(disposing);
        }

        #region 按钮样式
        /// <summary>
        /// 按钮样式，重写自定义Lable的样式方法
        /// </summary>
        private void SetEditStyle()
        {
            // Colours are reset first on every call, then each status sets only its own
            // properties. Anything one branch sets and another leaves alone carries over when
            // WorkStatus changes: the Office 2003 skin set for Disabled remains after switching to
            // HalfOpen, while AllowFocused is turned back on.
            buttonEdit1.ForeColor = m_ForeColor; //字体颜色
            buttonEdit1.BackColor = Color.White; //背景颜色

            switch (m_WorkStatus)
            {
                case EWorkStatus.eWorkStatusFullOpen:
                    //账户编辑框（完全显示）
                    buttonEdit1.BorderStyle = BorderStyles.Default;
                    buttonEdit1.Properties.Appearance.BorderColor = m_LineColor;
                    buttonEdit1.Properties.PaintStyle = PaintStyles.Default;      //这个属性设置才能将边框表现出来
                    buttonEdit1.LookAndFeel.UseDefaultLookAndFeel = false;
                    break;
                case EWorkStatus.eWorkStatusHalfOpen:
                    //账户编辑框（部分显示）
                    buttonEdit1.BorderStyle = BorderStyles.NoBorder;
                    buttonEdit1.Properties.PaintStyle = PaintStyles.Light;
                    buttonEdit1.Properties.AllowFocused = true;
                    break;
                case EWorkStatus.eWorkStatusAsLineEit:
                    //当行编辑框
                    buttonEdit1.BorderStyle = BorderStyles.NoBorder;
                    buttonEdit1.Properties.PaintStyle = PaintStyles.Light;
                    buttonEdit1.Properties.AllowFocused = true;
                    buttonEdit1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    buttonEdit1.Properties.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
                    break;
                case EWorkStatus.eWorkStatusDisabled:
                    //编辑框禁用
                    //设置编辑框样式　　样式一：形象基础(不显示边框）...样式二：直走2003(显示边框)
                    buttonEdit1.Properties.LookAndFeel.SetSkinStyle("Office 2003 Style");
                    buttonEdit1.Properties.Appearance.BorderColor = m_LineColor;
                    buttonEdit1.BorderStyle = BorderStyles.HotFlat; //这个样式无边框但会显示控件区域
                    buttonEdit1.Properties.PaintStyle = PaintStyles.Style3D;
                    buttonEdit1.Properties.AllowFocused = false;
                    break;
            }
            // Dock is reapplied after every restyle so the editor fills the control.
            buttonEdit1.Dock = DockStyle.Fill;
        }
        #endregion

        /// <summary>
        /// The helper methods from here on have empty bodies or return a fixed null, default colour
        /// or true; NewClient's true is what OnPaint tests.
        /// </summary>
        internal static void PrintClient()
        {
        }

        internal static object AwakeClient(int res_low)
        {
            return null;
        }

        internal static bool NewClient()
        {
            return true;
        }

        internal static ButtonEditEx ChangeClient()
        {
            return null;
        }

        internal static void StartClient(object a, object b, object c)
        {
        }

        internal static System.Drawing.Color PublishClient(System.Drawing.Color info, float cfg) => default(System.Drawing.Color);

        internal static object ReflectClient() => null;

        internal static object SetupClient() => null;

        internal static object RateClient(object a) => null;

        internal static void GetClient()
        {
        }

        internal static void InstantiateClient()
        {
        }

        internal static void LoginClient()
        {
        }

        /// <summary>
        /// 定议了按钮控件在工作的时候的基本状态
        /// </summary>
        public enum EWorkStatus
        {
            /// <summary>
            /// 框型按钮
            /// </summary>
            eWorkStatusFullOpen,
            /// <summary>
            /// Tab标签按钮
            /// </summary>
            eWorkStatusHalfOpen,
            /// <summary>
            /// 典型行按钮
            /// </summary>
            eWorkStatusAsLineEit,
            /// <summary>
            /// 按钮处于禁用状态
            /// </summary>
            eWorkStatusDisabled
        }
        #endregion
    }
}
