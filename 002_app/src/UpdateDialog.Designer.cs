namespace app
{
    partial class UpdateDialog
    {
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.memoUpdateLog = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoUpdateLog);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlItem1 });
            this.layoutControlGroup1.TextVisible = false;
            // 
            // memoUpdateLog
            // 
            this.memoUpdateLog.Size = new System.Drawing.Size(460, 300);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.memoUpdateLog;
            this.layoutControlItem1.TextVisible = false;
            // 
            // UpdateDialog
            // 
            this.ClientSize = new System.Drawing.Size(480, 320);
            this.Controls.Add(this.layoutControl1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件更新公告";
            this.Load += new System.EventHandler(this.UpdateDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
