namespace dalmetia
{
    partial class BrivonorOptionBtn
    {
        private void InitializeComponent()
        {
            this.lbl = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.lbl.BackColor = System.Drawing.Color.Transparent;
            this.lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl.Font = this.m_LblFont;
            this.lbl.Name = "lbl";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Controls.Add(this.lbl);
            this.Name = "BrivonorOptionBtn";
            this.Size = new System.Drawing.Size(100, 32);
            this.ResumeLayout(false);
        }
    }
}
