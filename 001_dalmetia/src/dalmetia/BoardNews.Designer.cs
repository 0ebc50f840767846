namespace dalmetia
{
    partial class BoardNews
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            this.simpleButton1.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(24, 24);
            this.labelControl1.Location = new System.Drawing.Point(28, 5);
            this.labelControl1.Name = "labelControl1";
            this.labelControl2.Location = new System.Drawing.Point(28, 29);
            this.labelControl2.Name = "labelControl2";
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton1);
            this.Name = "BoardNews";
            this.Size = new System.Drawing.Size(300, 24);
            this.ResumeLayout(false);
        }
    }
}
