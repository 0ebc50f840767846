namespace dalmetia
{
    partial class CheckCode
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.SuspendLayout();
            this.pictureEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnCodeClick);
            this.Controls.Add(this.pictureEdit1);
            this.Name = "CheckCode";
            this.Size = new System.Drawing.Size(100, 30);
            this.ResumeLayout(false);
        }
    }
}
