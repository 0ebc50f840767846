namespace app
{
    partial class AddWXDialog
    {
        private void InitializeComponent()
        {
            this.broadcaster = new DevExpress.XtraLayout.LayoutControl();
            this.m_Filter = new DevExpress.XtraLayout.LayoutControlGroup();
            this.m_Base = new System.Windows.Forms.Label();
            this.m_Reg = new DevExpress.XtraEditors.LabelControl();
            this.m_Attribute = new DevExpress.XtraEditors.LabelControl();
            this.product = new System.Windows.Forms.PictureBox();
            this.m_Callback = new DevExpress.XtraRichEdit.RichEditControl();
            this.m_Merchant = new DevExpress.XtraLayout.LayoutControlItem();
            this._Schema = new DevExpress.XtraLayout.LayoutControlItem();
            this._Field = new DevExpress.XtraLayout.LayoutControlItem();
            this._Exception = new DevExpress.XtraLayout.LayoutControlItem();
            this._Container = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.broadcaster)).BeginInit();
            this.broadcaster.SuspendLayout();
            this.SuspendLayout();
            // 
            // broadcaster
            // 
            this.broadcaster.Controls.Add(this.m_Base);
            this.broadcaster.Controls.Add(this.m_Reg);
            this.broadcaster.Controls.Add(this.m_Attribute);
            this.broadcaster.Controls.Add(this.product);
            this.broadcaster.Controls.Add(this.m_Callback);
            this.broadcaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.broadcaster.Root = this.m_Filter;
            // 
            // m_Filter
            // 
            this.m_Filter.GroupBordersVisible = false;
            this.m_Filter.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.m_Merchant, this._Schema, this._Field, this._Exception, this._Container });
            this.m_Filter.TextVisible = false;
            // 
            // m_Base
            // 
            this.m_Base.Size = new System.Drawing.Size(260, 20);
            this.m_Base.Text = "微信扫码添加客服";
            // 
            // product
            // 
            this.product.Size = new System.Drawing.Size(200, 200);
            this.product.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // m_Callback
            // 
            this.m_Callback.Size = new System.Drawing.Size(260, 40);
            // 
            // m_Merchant
            // 
            this.m_Merchant.Control = this.m_Base;
            this.m_Merchant.TextVisible = false;
            // 
            // _Schema
            // 
            this._Schema.Control = this.m_Reg;
            this._Schema.Text = "软件";
            // 
            // _Field
            // 
            this._Field.Control = this.m_Attribute;
            this._Field.Text = "编号";
            // 
            // _Exception
            // 
            this._Exception.Control = this.product;
            this._Exception.TextVisible = false;
            // 
            // _Container
            // 
            this._Container.Control = this.m_Callback;
            this._Container.TextVisible = false;
            // 
            // AddWXDialog
            // 
            this.ClientSize = new System.Drawing.Size(280, 360);
            this.Controls.Add(this.broadcaster);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "添加微信";
            this.Load += new System.EventHandler(this.SetSerializer);
            ((System.ComponentModel.ISupportInitialize)(this.broadcaster)).EndInit();
            this.broadcaster.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
