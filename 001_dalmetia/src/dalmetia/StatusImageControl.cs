/*
 * A 32×32 image button built on a borderless PictureEdit that swaps between a default, a hovered
 * and a pressed image. The checked flag decides the resting image. UpdateImage runs whenever
 * DefaultImage, PressedImage or Checked changes, and again when the mouse leaves. Hovering shows
 * HoveredImage only while the control is unchecked. A click on the picture, or a call to
 * PerformClick, raises BtnClick, but the control never toggles Checked itself; that is left to
 * handlers such as the one StatusImageControlGroup attaches.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// StatusImageControl用户控件
    /// </summary>
    [System.ComponentModel.DefaultEvent("BtnClick")]
    public class StatusImageControl : XtraUserControl
    {
        private Image _defaultImage;
        private Image _hoveredImage;
        private Image _pressedImage;
        private bool _checked;
        private System.ComponentModel.IContainer components = null;
        private PictureEdit pictureEdit;

        /// <summary>
        /// StatusImageControl用户控件
        /// </summary>
        public StatusImageControl()
        {
            InitializeComponent();
        }

        #region 公有属性

        /// <summary>
        /// 控件的图片
        /// </summary>
        [System.ComponentModel.Description("默认状态下的图片")]
        [System.ComponentModel.Category("自定义")]
        public Image DefaultImage
        {
            get { return _defaultImage; }
            set
            {
                _defaultImage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// 鼠标上移时的图片
        /// </summary>
        [System.ComponentModel.Description("鼠标上移时的图片")]
        [System.ComponentModel.Category("自定义")]
        public Image HoveredImage
        {
            get { return _hoveredImage; }
            // No refresh here, because the hovered image is applied only on the next MouseEnter.
            set { _hoveredImage = value; }
        }

        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        [System.ComponentModel.Category("自定义")]
        [System.ComponentModel.Description("鼠标按下时的图片")]
        public Image PressedImage
        {
            get { return _pressedImage; }
            set
            {
                _pressedImage = value;
                UpdateImage();
            }
        }

        /// <summary>
        /// 按钮点击后的勾选状态
        /// </summary>
        [global::System.ComponentModel.Description("按钮的勾选状态")]
        [global::System.ComponentModel.Category("自定义")]
        public bool Checked
        {
            get { return _checked; }
            set
            {
                _checked = value;
                UpdateImage();
            }
        }
        #endregion

        #region 在IDE设计时的事件

        // Events.
        [Description("按钮点击事件")]
        [global::System.ComponentModel.Category("自定义")]
        public event EventHandler BtnClick;

        public Action ClearSessionAction { get; set; }
        #endregion

        #region 公有方法
        /// <summary>
        /// 执行StatusImageControl控件的Click事件方法
        /// </summary>
        public void PerformClick()
        {
            // Goes through the same handler as a real click, so BtnClick subscribers see this
            // control as sender and empty event args.
            PictureEdit_Click(this, EventArgs.Empty);
        }
        #endregion

        #region 私有方法
        private void PictureEdit_MouseEnter(object sender, System.EventArgs e)
        {
            // While checked, the pressed or default image stays visible. A null hovered image
            // leaves whatever is shown unchanged.
            if (!_checked && _hoveredImage != null)
            {
                this.pictureEdit.Image = _hoveredImage;
            }
        }
        private void PictureEdit_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the resting image for the current checked state, undoing any hover swap.
            UpdateImage();
        }
        private void PictureEdit_Click(object sender, System.EventArgs e)
        {
            // The sender is this user control, not the inner PictureEdit, so handlers can cast it
            // to StatusImageControl.
            BtnClick?.Invoke(this, e);
        }

        private void UpdateImage()
        {
            // Guards against a setter running before InitializeComponent has created pictureEdit.
            if (this.pictureEdit == null)
            {
                return;
            }
            // Example: Checked true with PressedImage null falls back to DefaultImage. Checked
            // false always shows DefaultImage, which may itself be null and leave the picture
            // empty.
            this.pictureEdit.Image = (_checked && _pressedImage != null) ? _pressedImage : _defaultImage;
        }

        #endregion



        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureEdit = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // pictureEdit
            //
            this.pictureEdit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit.Name = "pictureEdit";
            this.pictureEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit.Properties.ShowMenu = false;
            this.pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit.TabIndex = 0;
            this.pictureEdit.MouseEnter += new System.EventHandler(this.PictureEdit_MouseEnter);
            this.pictureEdit.MouseLeave += new System.EventHandler(this.PictureEdit_MouseLeave);
            this.pictureEdit.Click += new System.EventHandler(this.PictureEdit_Click);
            //
            // StatusImageControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureEdit);
            this.Name = "StatusImageControl";
            this.Size = new System.Drawing.Size(32, 32);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }


}
