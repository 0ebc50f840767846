/*
 * Shows one image in a DevExpress PictureEdit that fills the form and zooms by default. Callers
 * set the title, image, tooltip name and size mode through write-only properties before showing
 * the form. Pressing Escape while the picture has focus closes it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// Cell编辑弹框窗体类
    /// </summary>
    public class ImageDialog : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;

        /// <summary>
        /// Cell编辑弹框窗体类
        /// </summary>
        public ImageDialog()
        {
            InitializeComponent();

            // This is set after InitializeComponent because pictureEdit1 exists only once that
            // call has created it.
            this.pictureEdit1.Cursor = Cursors.SizeAll;
        }

        //窗体标题
        public string Title { set { this.Text = value; } }

        //图片
        public System.Drawing.Image ImageObj { set { this.pictureEdit1.Image = value; } }

        //图片名字
        public string ImageName { set { this.pictureEdit1.ToolTip = value; } }

        public DevExpress.XtraEditors.Controls.PictureSizeMode SizeMode { set { this.pictureEdit1.Properties.SizeMode = value; } }

        private void Pic1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character code 27 is the Escape key, so Escape closes the dialog.
            if (e.KeyChar.Equals((((char) 27)))) { this.Close(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaches the image and icon from the form before the components and the base
                // form are disposed.
                this.pictureEdit1.Image = (null);
                this.Icon = (null);
                this.StartPosition = (FormStartPosition.Manual);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // pictureEdit1
            //
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit1.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(800, 600);
            this.pictureEdit1.TabIndex = 0;
            this.pictureEdit1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Pic1_KeyPress);
            //
            // ImageDialog
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pictureEdit1);
            this.Name = "ImageDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
