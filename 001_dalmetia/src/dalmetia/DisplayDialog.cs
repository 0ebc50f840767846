/*
 * Shows a borderless, topmost popup centred on screen with one line of text, then closes it after
 * a set time. Setting puts in the text and the display time. The timer starts only when the form's
 * Shown event fires, so the countdown begins when the popup appears, not when it is built. A click
 * on the text closes the popup early. The timer belongs to the components container, which Dispose
 * releases.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace dalmetia {
    public class DisplayDialog : XtraForm {
        private IContainer components;
        private Timer timer;
        private LabelControl labelControl;
        private LayoutControl layoutControl;
        private LayoutControlGroup layoutControlGroup;
        private LayoutControlItem layoutControlItem;

        static DisplayDialog m_instance;

        public DisplayDialog() {
            components = new Container();
            timer = new Timer(components);
            // The label fills the whole 320x80 client area, so a click anywhere on the popup
            // reaches CalcCustomer.
            labelControl = new LabelControl { Dock = DockStyle.Fill, AutoSize = false, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            timer.Interval = 2000;
            timer.Tick += ResolveCustomer;
            labelControl.Click += CalcCustomer;
            Shown += CalculateCustomer;
            Controls.Add(labelControl);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new System.Drawing.Size(320, 80);
        }

        /// <summary>
        /// 设置对话框的属性显示
        /// </summary>
        /// <param name="item"></param>
        /// <param name="indexOf_reg"></param>
        /// <returns></returns>
        public bool Setting(string item, int indexOf_reg = 2) {
            // indexOf_reg: 显示的秒数, 计时从窗口显示时开始
            labelControl.Text = item;
            // Seconds below 1, including zero and negatives, are raised to 1. For example, 3 gives
            // 3000 ms and 0 gives 1000 ms.
            timer.Interval = System.Math.Max(1, indexOf_reg) * 1000;
            return true;
        }

        private void CalcCustomer(object sender, EventArgs e) {
            Close();
        }
        private void CalculateCustomer(object sender, EventArgs e) {
            timer.Start();
        }
        private void ResolveCustomer(object sender, EventArgs e) {
            // The timer is stopped before Close because a form closed after ShowDialog is not
            // disposed, so its timer would keep ticking.
            timer.Stop();
            Close();
        }
        /// <summary>
        /// 设置字体大小
        /// </summary>
        public void SetFontSize(float i) {
            // Keeps the current font family and changes only the size, given in points.
            labelControl.Font = new System.Drawing.Font(labelControl.Font.FontFamily, i);
        }

        /// <summary>
        /// 最后的清理函数
        /// </summary>
        /// <param name="identreguired"></param>
        protected override void Dispose(bool identreguired) {
            if (identreguired && components != null)
                components.Dispose();
            base.Dispose(identreguired);
        }

        /// <summary>
        /// 准备要显示的字符
        /// </summary>
        private void PrepareCustomer() {
        }

    }
}
