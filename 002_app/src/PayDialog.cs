/*
 * A payment dialog that exposes its text boxes, labels and picture boxes as properties, so a
 * caller can fill in the title, software name, price and contact text after construction. The
 * constructor builds the controls, then sets the price from settings.SOFT_PRICE and loads the two
 * payment images through AssemblyHelper.GetImage. The image properties are write-only. Dispose
 * frees the designer's component container before the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using bstcs.Util;
using bstcs.Helper;
using log4net;
using DevExpress.XtraEditors;
using DataCollect.CCL;
namespace app
{
    public partial class PayDialog : XtraForm
    {
        private string m_Param1;
        private string m_Param2;
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.TextEdit txtSoftName;
        private System.Windows.Forms.Label lblServiceQQ;
        private Label lblSoftPrice;
        private System.Windows.Forms.PictureBox picZfbPay;
        private System.Windows.Forms.PictureBox picWxPay;
        private Label lblQQ;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraRichEdit.RichEditControl richEditDesc;
        private DevExpress.XtraEditors.TextEdit txtTitle;
        /// <summary>
        /// Every property reads or writes a control directly, so it only works after
        /// InitializeComponent has created that control.
        /// </summary>
        public string Title
        {
            get { return txtTitle.Text; }
            set { txtTitle.Text = value; }
        }
        /// <summary>
        /// 软件名称
        /// </summary>
        public string SoftName
        {
            get { return txtSoftName.Text; }
            set { txtSoftName.Text = value; }
        }

        /// <summary>
        /// 教师QQ 
        /// </summary>
        public string ServiceQQ
        {
            get { return lblServiceQQ.Text; }
            set { lblServiceQQ.Text = value; }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public string SoftPrice
        {
            get { return lblSoftPrice.Text; }
            set { lblSoftPrice.Text = value; }
        }

        /// <summary>
        /// 支付宝收款二维码
        /// </summary>
        public System.Drawing.Image ZfbPayImage
        {
            // There is no getter, so the image shown cannot be read back through this property.
            set { picZfbPay.Image = value; }
        }

        /// <summary>
        /// 微信收款二维码
        /// </summary>
        public System.Drawing.Image WxPayImage
        {
            set { picWxPay.Image = value; }
        }

        /// <summary>
        /// 客服QQ
        /// </summary>
        public string QQ
        {
            get { return lblQQ.Text; }
            set { lblQQ.Text = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public PayDialog()
        {
            InitializeComponent();
            // InitWindow must run after InitializeComponent, because its property setters use
            // controls that would still be null before it.
            InitWindow();
        }
        protected void InitWindow()
        {
            // This overwrites any designer text on the price label; a caller can still change it
            // after construction through SoftPrice.
            SoftPrice = settings.SOFT_PRICE;
            ZfbPayImage = AssemblyHelper.GetImage("img.zfb.png");
            WxPayImage = AssemblyHelper.GetImage("img.wx.png");
        }

        /// <summary>
        /// 控件内存释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            #region 清理组件
            // components can be null when the designer added no components, so it is only disposed
            // when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            #endregion
            base.Dispose(disposing);
        }
    }
}
