namespace dalmetia
{
    partial class BrivonorTableLayoutControl
    {
        private void InitializeComponent()
        {
            this._Utils = new System.ComponentModel.Container();
            this.resolver = new ScrollTableLayoutPanel();
            this.SuspendLayout();
            this.resolver.ColumnCount = 2;
            this.resolver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.resolver.Name = "resolver";
            this.Controls.Add(this.resolver);
            this.Name = "BrivonorTableLayoutControl";
            this.Size = new System.Drawing.Size(300, 200);
            this.ResumeLayout(false);
        }
    }
}
