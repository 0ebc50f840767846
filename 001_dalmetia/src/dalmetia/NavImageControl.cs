/*
 * Shows an image in a PictureEdit that fills the control. While the mouse is over it, HoveredImage
 * is shown, and DefaultImage returns when the mouse leaves. A click on the image raises BtnClick
 * with the control as sender.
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
    /// Double-clicking the control in the designer creates a BtnClick handler.
    /// </summary>
    [DefaultEvent("BtnClick")]
    public class NavImageControl : DevExpress.XtraEditors.XtraUserControl
    {
        private Image _defaultImage;
        private Image _hoveredImage;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit picImage;

        [Category("自定义")]
        [Description("按钮点击事件")]
        public new event EventHandler BtnClick;
        public NavImageControl()
        {
            InitializeComponent();
        }
        #region 属性

        /// <summary>
        /// 默认状态下的图片
        /// </summary>
        [Description("默认状态下的图片")]
        [Category("自定义")]
        public Image DefaultImage
        {
            get
            {
                return _defaultImage;
            }
            set
            {
                _defaultImage = value;
                // Shown at once; HoveredImage, by contrast, only appears on the next mouse enter.
                if (picImage != null)
                {
                    picImage.Image = value;
                }
            }
        }

        /// <summary>
        /// 鼠标上移时的图片
        /// </summary>
        [Category("自定义")]
        [Description("鼠标上移时的图片")]
        public Image HoveredImage
        {
            get
            {
                return _hoveredImage;
            }
            set
            {
                _hoveredImage = value;
            }
        }

        public PictureEdit PictureEdit
        {
            get
            {
                return picImage;
            }
        }
        #endregion



        #region 事件处理
        private void picImage_Click(object sender, EventArgs e)
        {
            if (BtnClick != null)
            {
                BtnClick(this, e);
            }
        }

        private void picImage_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default even if DefaultImage was changed while hovering.
            picImage.Image = _defaultImage;
        }

        private void picImage_MouseEnter(object sender, EventArgs e)
        {
            // Falls back to the default when no hover image is set, so leaving HoveredImage null
            // keeps the default picture shown.
            picImage.Image = _hoveredImage ?? _defaultImage;
        }
        #endregion

        /// <summary>
        /// 清除所有用过的用源
        /// </summary>
        /// <param name="disposing"> true 释放托管和非托管资源;否则,false </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Zoom sizing keeps the image's aspect ratio inside the 64×64 area. The hand cursor is
        /// shown over it and its context menu is turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picImage = new DevExpress.XtraEditors.PictureEdit();
            this.SuspendLayout();
            // 
            // picImage
            // 
            this.picImage.Cursor = Cursors.Hand;
            this.picImage.Dock = DockStyle.Fill;
            this.picImage.Location = new Point(0, 0);
            this.picImage.Name = "picImage";
            this.picImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picImage.Properties.ShowMenu = false;
            this.picImage.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picImage.Size = new Size(64, 64);
            this.picImage.TabIndex = 0;
            this.picImage.Click += new EventHandler(this.picImage_Click);
            this.picImage.MouseEnter += new EventHandler(this.picImage_MouseEnter);
            this.picImage.MouseLeave += new EventHandler(this.picImage_MouseLeave);
            // 
            // NavImageControl
            // 
            this.Controls.Add(this.picImage);
            this.Name = "NavImageControl";
            this.Size = new Size(64, 64);
            this.ResumeLayout(false);
        }
    }
}
