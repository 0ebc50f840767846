using System;
using System.ComponentModel;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace dalmetia {
    /// <summary>
    /// Short-lived message form built from a timer, a label and a layout control. Text and font
    /// size are set through Setting and SetFontSize.
    /// </summary>
    public class DisplayDialog : XtraForm {
        private IContainer components;
        private Timer timer;
        private LabelControl labelControl;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private LayoutControlItem layoutControlItem;

        /// <summary>
        /// Static field of the dialog's own type. Nothing in this class assigns it.
        /// </summary>
        static DisplayDialog m_instance;

        public DisplayDialog() {
        }

        /// <summary>
        /// 设置对话框的属性显示
        /// </summary>
        /// <param name="item"></param>
        /// <param name="indexOf_reg"></param>
        /// <returns></returns>
        public bool Setting(string item, int indexOf_reg = 2) {
            // Returns true for any text and any indexOf_reg, including its default of 2, so the
            // result cannot signal failure.
            return true;
        }

        private void CalcCustomer(object sender, EventArgs e) {
        }
        private void CalculateCustomer(object sender, EventArgs e) {
        }
        private void ResolveCustomer(object sender, EventArgs e) {
        }
        /// <summary>
        /// 设置字体大小
        /// </summary>
        public void SetFontSize(float i) {
        }

        /// <summary>
        /// 最后的清理函数
        /// </summary>
        /// <param name="identreguired"></param>
        protected override void Dispose(bool identreguired) {
        }

        /// <summary>
        /// 准备要显示的字符
        /// </summary>
        private void PrepareCustomer() {
        }

    }
}
