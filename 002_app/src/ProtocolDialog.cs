/*
 * A DevExpress dialog that displays a block of protocol text. A caller fills a nested
 * SCrossPageData with sProtocolText and assigns it to CrossPageData. EnableSerializer, shaped as a
 * form event handler, then copies that text into the attr memo editor. The nested class's static
 * constructor calls PopMessage and then FlushInterceptor, which forwards to PublishInterceptor.
 * The form's own static constructor calls PopMessage and then DeleteProducer. Dispose frees the
 * designer container before the base form.
 */
namespace app
{
    /// <summary>
    /// 协议对话框
    /// </summary>
    public partial class ProtocolDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Backing field for CrossPageData. It stays null until assigned, and EnableSerializer
        /// dereferences it without checking.
        /// </summary>
        private SCrossPageData m_Authentication;

        /// <summary>
        /// 协议对话框页面传递数据结构体
        /// </summary>
        public class SCrossPageData
        {
            /// <summary>
            /// Static reference shared by every use of the holder type. It holds null until
            /// something assigns it.
            /// </summary>
            internal static SCrossPageData ReadInterceptor;

            /// <summary>
            /// 协议文本属性
            /// </summary>
            public string sProtocolText
            {
                get { return _CreatorCode; }
                set { _CreatorCode = value; }
            }
            private string _CreatorCode;

            /// <summary>
            /// True exactly when LogoutInterceptor yields null. As written, LogoutInterceptor
            /// returns null, so this returns true.
            /// </summary>
            internal static bool FindInterceptor()
            {
                return LogoutInterceptor() == null;
            }

            internal static SCrossPageData LogoutInterceptor()
            {
                return null;
            }

            internal static void PublishInterceptor()
            {
            }

            /// <summary>
            /// Delegates directly to PublishInterceptor. The static constructor reaches
            /// PublishInterceptor through this method.
            /// </summary>
            internal static void FlushInterceptor()
            {
                PublishInterceptor();
            }

            /// <summary>
            /// Runs once, before the holder type is first used: PopMessage first, then the
            /// FlushInterceptor to PublishInterceptor chain.
            /// </summary>
            static SCrossPageData()
            {
                JdSkuApp.Serialization.ExpressionWorkerSerializer.PopMessage();
                FlushInterceptor();
            }
        }

        /// <summary>
        /// Designer component container, released by Dispose only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer m_Proxy;
        private DevExpress.XtraLayout.LayoutControl m_Object;
        private DevExpress.XtraLayout.LayoutControlGroup tokenizer;
        private DevExpress.XtraEditors.MemoEdit attr;
        private DevExpress.XtraLayout.LayoutControlItem invocation;

        internal static ProtocolDialog CreateProducer;

        public SCrossPageData CrossPageData
        {
            get { return m_Authentication; }
            set { m_Authentication = value; }
        }

        public ProtocolDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the memo's whole text with sProtocolText. It throws NullReferenceException if
        /// CrossPageData was not assigned before the handler fires.
        /// </summary>
        private void EnableSerializer(object sender, System.EventArgs e)
        {
            attr.Text = CrossPageData.sProtocolText;
        }

        void DestroySerializer()
        {
        }

        /// <summary>
        /// Container disposal happens only for an explicit Dispose, and base.Dispose always runs
        /// afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_Proxy != null))
            {
                m_Proxy.Dispose();
            }
            base.Dispose(disposing);
        }

        void ForgotSerializer()
        {
        }

        void RegisterSerializer()
        {
        }

        /// <summary>
        /// Runs once before ProtocolDialog is first used, calling PopMessage before DeleteProducer.
        /// </summary>
        static ProtocolDialog()
        {
            JdSkuApp.Serialization.ExpressionWorkerSerializer.PopMessage();
            DeleteProducer();
        }

        internal static bool InsertProducer()
        {
            return true;
        }

        internal static ProtocolDialog CalcProducer()
        {
            return null;
        }

        internal static void RunProducer()
        {
        }

        internal static void InterruptProducer()
        {
        }

        internal static object SelectProducer()
        {
            return null;
        }

        internal static object PrepareProducer(object record)
        {
            return null;
        }

        internal static object CompareProducer(int first)
        {
            return null;
        }

        internal static object AddProducer(object t)
        {
            return null;
        }

        internal static void DeleteProducer()
        {
        }
    }
}
