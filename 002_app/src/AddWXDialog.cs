/*
 * A DevExpress dialog that shows a name, a numeric id and an image handed to it through its nested
 * SCrossPageData holder. A caller must assign CrossPageData before the form is used.
 * SetSerializer, which has the signature of a form event handler, then copies those three values
 * into two label controls and a picture box. The static constructors of the form and of the nested
 * class each run JdSkuApp serializer calls once, before that type is first used. Dispose releases
 * the designer component container before the base form cleans up.
 */
using System.Drawing;

namespace app
{
    /// <summary>
    /// 添加微信对话框
    /// </summary>
    public partial class AddWXDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing field for CrossPageData. It is null until a caller assigns it, and SetSerializer
        /// reads through it with no null check.
        /// </summary>
        private SCrossPageData m_Interceptor;

        /// <summary>
        /// 微信对话框页面传递数据结构体
        /// </summary>
        public class SCrossPageData
        {
            /// <summary>
            /// Id shown by SetSerializer as decimal text in m_Attribute. It is 0 if never set, so
            /// the label would read "0".
            /// </summary>
            public int nSoftId
            {
                get { return m_MapCode; }
                set { m_MapCode = value; }
            }
            private int m_MapCode;

            /// <summary>
            /// Assigned as-is to the m_Reg label's Text by SetSerializer.
            /// </summary>
            public string SoftName
            {
                get { return instanceCode; }
                set { instanceCode = value; }
            }
            private string instanceCode;

            /// <summary>
            /// Image that SetSerializer puts into the product picture box.
            /// </summary>
            public Image WxPayImage
            {
                get { return paramCode; }
                set { paramCode = value; }
            }
            private Image paramCode;

            internal static bool CollectState()
            {
                return true;
            }

            internal static SCrossPageData ValidateState()
            {
                return null;
            }

            internal static void RevertState()
            {
            }

            /// <summary>
            /// Runs once, before the first instance or static member access of SCrossPageData,
            /// calling PopMessage and then GetCode in that order.
            /// </summary>
            static SCrossPageData()
            {
                JdSkuApp.Serialization.ExpressionWorkerSerializer.PopMessage();
                JdSkuApp.Serialization.ExpressionWorkerSerializer.GetCode();
            }

            private static SCrossPageData StartState;
        }

        /// <summary>
        /// Designer component container; the @ prefix lets the keyword class serve as a field name.
        /// Dispose frees it only when it exists.
        /// </summary>
        private System.ComponentModel.IContainer @class;
        private System.Windows.Forms.Label m_Base;
        private System.Windows.Forms.PictureBox product;
        private DevExpress.XtraRichEdit.RichEditControl m_Callback;
        private DevExpress.XtraLayout.LayoutControl broadcaster;
        private DevExpress.XtraLayout.LayoutControlGroup m_Filter;
        private DevExpress.XtraLayout.LayoutControlItem m_Merchant;
        private DevExpress.XtraLayout.LayoutControlItem _Schema;
        private DevExpress.XtraLayout.LayoutControlItem _Field;
        private DevExpress.XtraEditors.LabelControl m_Reg;
        private DevExpress.XtraLayout.LayoutControlItem _Exception;
        private DevExpress.XtraEditors.LabelControl m_Attribute;
        private DevExpress.XtraLayout.LayoutControlItem _Container;

        static AddWXDialog CalculateProducer;

        public SCrossPageData CrossPageData
        {
            get { return m_Interceptor; }
            set { m_Interceptor = value; }
        }

        /// <summary>
        /// 类构造函数
        /// </summary>
        public AddWXDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Copies all three holder values in one pass: SoftName to m_Reg, nSoftId to m_Attribute
        /// via ToString (for example 42 becomes "42"), and WxPayImage to product. If CrossPageData
        /// was never assigned, the first line throws NullReferenceException.
        /// </summary>
        private async void SetSerializer(object sender, System.EventArgs e)
        {
            m_Reg.Text = CrossPageData.SoftName;
            m_Attribute.Text = CrossPageData.nSoftId.ToString();
            product.Image = CrossPageData.WxPayImage;
        }

        void SetupSerializer()
        {
        }

        void CallSerializer(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Standard designer dispose pattern. The container is released only on an explicit Dispose
        /// (disposing is true), not on the finalizer path, and the base call always runs last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (@class != null))
            {
                @class.Dispose();
            }
            base.Dispose(disposing);
        }

        void SelectSerializer()
        {
        }

        /// <summary>
        /// Returns a task that completes about 1.2 seconds after the call, without blocking the
        /// calling thread while it waits.
        /// </summary>
        private async System.Threading.Tasks.Task PostSerializer()
        {
            await System.Threading.Tasks.Task.Delay(1200);
        }

        /// <summary>
        /// Runs once before AddWXDialog is first used: PopMessage first, then PatchProducer.
        /// </summary>
        static AddWXDialog()
        {
            JdSkuApp.Serialization.ExpressionWorkerSerializer.PopMessage();
            PatchProducer();
        }

        internal static bool ResetProducer()
        {
            return true;
        }

        internal static AddWXDialog ExcludeProducer()
        {
            return null;
        }

        internal static void DisableProducer()
        {
        }

        internal static object FillProducer()
        {
            return null;
        }

        internal static object SetupProducer(int first)
        {
            return null;
        }

        internal static object PopProducer(object value)
        {
            return null;
        }

        internal static object RemoveProducer(object o)
        {
            return null;
        }

        internal static object SortProducer(object value)
        {
            return null;
        }

        internal static object StopProducer(object o)
        {
            return null;
        }

        internal static void PatchProducer()
        {
        }
    }
}
