namespace dalmetia
{
    partial class ButtonEditEx
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.buttonEdit1 = new DevExpress.XtraEditors.ButtonEdit();
            this.SuspendLayout();
            this.buttonEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEdit1.Name = "buttonEdit1";
            this.Controls.Add(this.buttonEdit1);
            this.Name = "ButtonEditEx";
            this.Size = new System.Drawing.Size(200, 24);
            this.ResumeLayout(false);
        }
    }
}
