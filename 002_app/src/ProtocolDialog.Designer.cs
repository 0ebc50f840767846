namespace app
{
    partial class ProtocolDialog
    {
        private void InitializeComponent()
        {
            this.m_Object = new DevExpress.XtraLayout.LayoutControl();
            this.tokenizer = new DevExpress.XtraLayout.LayoutControlGroup();
            this.attr = new DevExpress.XtraEditors.MemoEdit();
            this.invocation = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_Object)).BeginInit();
            this.m_Object.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_Object
            // 
            this.m_Object.Controls.Add(this.attr);
            this.m_Object.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_Object.Root = this.tokenizer;
            // 
            // tokenizer
            // 
            this.tokenizer.GroupBordersVisible = false;
            this.tokenizer.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.invocation });
            this.tokenizer.TextVisible = false;
            // 
            // attr
            // 
            this.attr.Size = new System.Drawing.Size(560, 400);
            // 
            // invocation
            // 
            this.invocation.Control = this.attr;
            this.invocation.TextVisible = false;
            // 
            // ProtocolDialog
            // 
            this.ClientSize = new System.Drawing.Size(580, 420);
            this.Controls.Add(this.m_Object);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "用户协议";
            this.Load += new System.EventHandler(this.EnableSerializer);
            ((System.ComponentModel.ISupportInitialize)(this.m_Object)).EndInit();
            this.m_Object.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
