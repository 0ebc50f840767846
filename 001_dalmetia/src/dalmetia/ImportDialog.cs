using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// 用于一个简单的提示框
    /// </summary>
    public class ImportDialog : XtraForm
    {
        private SCrossPageData candidateHelper = null;
        private IContainer messageHelper;

        private LabelControl predicateHelper;
        private SimpleButton m_FilterHelper;
        private MemoEdit m_ThreadHelper;
        private SimpleButton m_ServerHelper;
        private SimpleButton exporterHelper;

        /// <summary>
        /// 跨页面的数据
        /// </summary>
        public SCrossPageData CrossPageData { get; set; }

        public ImportDialog()
        {
            InitWindow();
        }


        /// <summary>
        /// Moves keyboard focus to the memo editor. The (object, EventArgs) signature lets it be
        /// attached to any standard control event.
        /// </summary>
        private void CompareHelper(object v, EventArgs cust)
        {
            m_ThreadHelper.Focus();
        }
        protected void InitWindow()
        {

        }
        private void PushHelper(object v, EventArgs cfg)
        {

        }
        private void CloneHelper(object init, EventArgs ord)
        {
        }
        private void StartHelper(object reference, EventArgs b)
        {

        }

        private void RunHelper(object instance, KeyPressEventArgs map)
        {
        }

        private void InterruptHelper(object first, KeyPressEventArgs map)
        {
        }


        private void ComputeHelper(object task, EventArgs attr)
        {

        }

        /// <summary>
        /// Managed components are released only when disposing is true, meaning Dispose was called
        /// rather than the finalizer. The base call always runs so the form can release its own
        /// resources. messageHelper is null when no components were ever created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (messageHelper != null)
                {
                    messageHelper.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Invoke the MessageBox
        void CreateHelper()
        {


        }

        void InvokeHelper()
        {

        }

        void UpdateHelper(string res)
        {
        }
        private void ReadHelper()
        {
        }
        #endregion

        #region Setting
        /// <summary>
        /// Carries title, subtitle, prompt text and content from one page to another. Every member
        /// starts out null, so readers should check each value before using it.
        /// </summary>
        public class SCrossPageData
        {
            private string m_ReaderModel;
            private string m_DecoratorModel;
            private string m_ProccesorModel;
            private string m_PropertyModel;
            private List<string> _ProxyModel;
            private Action<string> _ContainerModel;
            public string Title { get; set; }
            public string SubTitle { get; set; }
            public string PromptText { get; set; }
            public string Content { get; set; }
            public List<string> ContentList { get; set; }

            /// <summary>
            /// Stays null unless a caller assigns it, so any invocation needs a null check.
            /// </summary>
            public Action<string> RefreshPageAction { get; set; }

            public SCrossPageData(){}
        }
        #endregion
    }
}
