/*
 * Shows update-log text in a memo box. The caller must set CrossPageData, with its sUpdateLogText,
 * before the form loads, and the Load handler then copies that text into memoUpdateLog.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using DevExpress.XtraEditors;
using bstcs.Util;
namespace app
{
    public partial class UpdateDialog : XtraForm
    {
        /// <summary>
        /// 跨页面数据类定义
        /// </summary>
        public class SCrossPageData
        {
            private string m_UpdateLogText;
            /// <summary>
            /// 软件更新公告
            /// </summary>
            public string sUpdateLogText { get { return m_UpdateLogText; } set { m_UpdateLogText = value; } }
        }
        /// <summary>
        /// 跨页面传递数据属性
        /// </summary>
        public UpdateDialog.SCrossPageData CrossPageData
        {
            get
            {
                return m_CrossPageData;
            }
            set
            {
                m_CrossPageData = value;
            }
        }
        /// <summary>
        /// Starts as null and stays null until a caller assigns it, so it must be set before the
        /// form is shown.
        /// </summary>
        private UpdateDialog.SCrossPageData m_CrossPageData = null;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public UpdateDialog()
        {
            InitializeComponent();
        }

        private void UpdateDialog_Load(object sender, System.EventArgs e)
        {
            // Throws a NullReferenceException if CrossPageData was never set. A null
            // sUpdateLogText simply leaves the memo empty.
            memoUpdateLog.Text = CrossPageData.sUpdateLogText;
        }

        /// <summary>
        /// 控件内存释放
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // As with the pay dialog, the container is only disposed when the designer created
            // one.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region 自动生成的控件变量定义
        private System.ComponentModel.IContainer components = null;		// 必需的设计器变量。
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.MemoEdit memoUpdateLog;//更新公告
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        #endregion
    }
}
