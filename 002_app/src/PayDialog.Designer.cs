namespace app
{
    partial class PayDialog
    {
        private void InitializeComponent()
        {
            this.txtTitle = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtSoftName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblSoftPrice = new System.Windows.Forms.Label();
            this.lblServiceQQ = new System.Windows.Forms.Label();
            this.lblQQ = new System.Windows.Forms.Label();
            this.picZfbPay = new System.Windows.Forms.PictureBox();
            this.picWxPay = new System.Windows.Forms.PictureBox();
            this.richEditDesc = new DevExpress.XtraRichEdit.RichEditControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(12, 12);
            this.txtTitle.Size = new System.Drawing.Size(436, 20);
            this.txtTitle.Text = "购买正式版";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 45);
            this.labelControl1.Text = "软件名称";
            // 
            // txtSoftName
            // 
            this.txtSoftName.Location = new System.Drawing.Point(90, 42);
            this.txtSoftName.Size = new System.Drawing.Size(358, 20);
            this.txtSoftName.Text = "JdSkuApp";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 75);
            this.labelControl2.Text = "价格";
            // 
            // lblSoftPrice
            // 
            this.lblSoftPrice.Location = new System.Drawing.Point(90, 75);
            this.lblSoftPrice.Size = new System.Drawing.Size(358, 20);
            // 
            // lblServiceQQ
            // 
            this.lblServiceQQ.Location = new System.Drawing.Point(12, 100);
            this.lblServiceQQ.Size = new System.Drawing.Size(216, 20);
            // 
            // lblQQ
            // 
            this.lblQQ.Location = new System.Drawing.Point(232, 100);
            this.lblQQ.Size = new System.Drawing.Size(216, 20);
            // 
            // picZfbPay
            // 
            this.picZfbPay.Location = new System.Drawing.Point(12, 125);
            this.picZfbPay.Size = new System.Drawing.Size(200, 200);
            this.picZfbPay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // picWxPay
            // 
            this.picWxPay.Location = new System.Drawing.Point(248, 125);
            this.picWxPay.Size = new System.Drawing.Size(200, 200);
            this.picWxPay.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // richEditDesc
            // 
            this.richEditDesc.Location = new System.Drawing.Point(12, 335);
            this.richEditDesc.Size = new System.Drawing.Size(340, 50);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(373, 360);
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Text = "确定";
            // 
            // PayDialog
            // 
            this.AcceptButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(460, 397);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.txtTitle, this.labelControl1, this.txtSoftName, this.labelControl2, this.lblSoftPrice, this.lblServiceQQ, this.lblQQ, this.picZfbPay, this.picWxPay, this.richEditDesc, this.btnOk });
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "购买";
            this.ResumeLayout(false);
        }
    }
}
