/*
 * Status-bar user control built on one StatusStrip with flow layout: version, log message, VIP
 * expiry and a clickable office URL on the left, and office name, code, town and area labels
 * pushed to the right. Callers push text through write-only setters and SetLog. OfficeUrl is the
 * one readable property: it keeps the URL in dpt so a click on its label can open it.
 * Double-clicking the code label copies it and shows a balloon tooltip, which leaving the URL
 * label hides. A static constructor runs a fixed sequence of static calls once, before the type is
 * first used.
 */
using dalmetia.Managers;
using dalmetia.Visitors;

using DevExpress.XtraEditors;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// bot bottom 状态栏
    /// </summary>
    public class BottomWidget : UserControl
    {
        private IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel LbVersion;
        private ToolStripStatusLabel LbLog;
        private ToolStripStatusLabel LbVipTime;
        private ToolStripStatusLabel LbOfficeUrl;
        private ToolStripStatusLabel LbOfficeName;
        private ToolStripStatusLabel LbOfficeCode;
        private ToolStripStatusLabel LbOfficeThe;
        private ToolStripStatusLabel LbOfficeArea;
        /// <summary>
        /// Owned by components, so Dispose releases it together with the container.
        /// </summary>
        private ToolTip toolTip1;
        internal static BottomWidget inst;
        /// <summary>
        /// Backing store for OfficeUrl, read by LbOfficeUrl_Click; the label text alone is not used
        /// to launch.
        /// </summary>
        private string dpt;
        public BottomWidget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prefixes the full-width colon label, so setting "2.3.1" shows "Ver：2.3.1".
        /// </summary>
        public string VersionStr { set { LbVersion.Text = "Ver：" + value; } }

        public string LogMsg { set { LbLog.Text = value; } }

        /// <summary>
        /// Null or empty hides the label, and any other value shows it, so callers clear the VIP
        /// display by passing "".
        /// </summary>
        public string VipEndTime { set { LbVipTime.Text = value; LbVipTime.Visible = !string.IsNullOrEmpty(value); } }

        public string OfficeUrl
        {
            set
            {
                dpt = value;
                LbOfficeUrl.Text = value;
            }

            get { return dpt; }
        }

        /// <summary>
        /// LbLog is a link-style label, so both LinkColor and ForeColor are set to make the colour
        /// show whichever one the renderer uses.
        /// </summary>
        public void SetLog(string msg, Color pol)
        {
            LbLog.Text = msg;
            LbLog.LinkColor = LbLog.ForeColor = pol;
        }

        private void LbOfficeUrl_Click(object sender, EventArgs e)
        {
            // Nothing happens until OfficeUrl has been assigned a non-empty value; the default
            // label text is not used.
            if (!string.IsNullOrEmpty(dpt))
                System.Diagnostics.Process.Start(dpt);
        }

        private void LbOfficeCode_DoubleClick(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on a null or empty string, so this relies on the code label
            // always holding text.
            Clipboard.SetText(LbOfficeCode.Text);
            // Balloon is anchored to this control 40 pixels above its top-left corner and hides
            // itself after 2000 ms.
            toolTip1.Show("已复制: " + LbOfficeCode.Text, this, 0, -40, 2000);
        }

        private void LbOfficeUrl_MouseLeave(object sender, EventArgs e)
        {
            // Hides any tooltip shown on this control, including the copy confirmation from the
            // code label.
            toolTip1.Hide(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.LbVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbLog = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbVipTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbOfficeUrl = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbOfficeName = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbOfficeCode = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbOfficeThe = new System.Windows.Forms.ToolStripStatusLabel();
            this.LbOfficeArea = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LbVersion,
            this.LbLog,
            this.LbVipTime,
            this.LbOfficeUrl,
            this.LbOfficeName,
            this.LbOfficeCode,
            this.LbOfficeThe,
            this.LbOfficeArea});
            this.statusStrip.Location = new System.Drawing.Point(0, 0);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(866, 24);
            this.statusStrip.TabIndex = 0;
            this.statusStrip.Text = "statusStrip1";
            // 
            // LbVersion
            // 
            this.LbVersion.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.LbVersion.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LbVersion.ForeColor = System.Drawing.SystemColors.Control;
            this.LbVersion.Name = "LbVersion";
            this.LbVersion.Size = new System.Drawing.Size(68, 19);
            this.LbVersion.Text = "Ver：1.0.0";
            // 
            // LbLog
            // 
            this.LbLog.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.LbLog.IsLink = true;
            this.LbLog.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.LbLog.Name = "LbLog";
            this.LbLog.Size = new System.Drawing.Size(66, 19);
            this.LbLog.Text = "系统运行正常！";
            // 
            // LbVipTime
            // 
            this.LbVipTime.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LbVipTime.ForeColor = System.Drawing.SystemColors.Control;
            this.LbVipTime.Name = "LbVipTime";
            this.LbVipTime.Size = new System.Drawing.Size(62, 19);
            this.LbVipTime.ToolTipText = "VIP到期时间";
            this.LbVipTime.Visible = false;
            // 
            // LbOfficeUrl
            // 
            this.LbOfficeUrl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LbOfficeUrl.IsLink = true;
            this.LbOfficeUrl.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.LbOfficeUrl.LinkColor = System.Drawing.Color.Cyan;
            this.LbOfficeUrl.Name = "LbOfficeUrl";
            this.LbOfficeUrl.Size = new System.Drawing.Size(58, 19);
            this.LbOfficeUrl.Text = "www.office.example";
            this.LbOfficeUrl.MouseLeave += new System.EventHandler(this.LbOfficeUrl_MouseLeave);
            this.LbOfficeUrl.Click += new System.EventHandler(this.LbOfficeUrl_Click);
            // 
            // LbOfficeName
            // 
            this.LbOfficeName.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LbOfficeName.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.LbOfficeName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LbOfficeName.IsLink = true;
            this.LbOfficeName.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.LbOfficeName.LinkColor = System.Drawing.Color.Gold;
            this.LbOfficeName.Name = "LbOfficeName";
            this.LbOfficeName.Size = new System.Drawing.Size(155, 19);
            this.LbOfficeName.Spring = true;
            this.LbOfficeName.Text = "某省 某市 某县";
            this.LbOfficeName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LbOfficeCode
            // 
            this.LbOfficeCode.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LbOfficeCode.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.LbOfficeCode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LbOfficeCode.IsLink = true;
            this.LbOfficeCode.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.LbOfficeCode.LinkColor = System.Drawing.Color.LightSkyBlue;
            this.LbOfficeCode.Name = "LbOfficeCode";
            this.LbOfficeCode.Size = new System.Drawing.Size(79, 19);
            this.LbOfficeCode.Spring = true;
            this.LbOfficeCode.Text = "000000";
            this.LbOfficeCode.DoubleClick += new System.EventHandler(this.LbOfficeCode_DoubleClick);
            this.LbOfficeCode.DoubleClickEnabled = true;
            // 
            // LbOfficeThe
            // 
            this.LbOfficeThe.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LbOfficeThe.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.LbOfficeThe.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LbOfficeThe.ForeColor = System.Drawing.SystemColors.Control;
            this.LbOfficeThe.Name = "LbOfficeThe";
            this.LbOfficeThe.Size = new System.Drawing.Size(37, 19);
            this.LbOfficeThe.Text = "乡镇：";
            // 
            // LbOfficeArea
            // 
            this.LbOfficeArea.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.LbOfficeArea.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.LbOfficeArea.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.LbOfficeArea.ForeColor = System.Drawing.SystemColors.Control;
            this.LbOfficeArea.Name = "LbOfficeArea";
            this.LbOfficeArea.Size = new System.Drawing.Size(53, 19);
            this.LbOfficeArea.Text = "所属片区：";
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip1.ToolTipTitle = "提示";
            // 
            // BottomWidget
            // 
            this.Controls.Add(this.statusStrip);
            this.Name = "BottomWidget";
            this.Size = new System.Drawing.Size(866, 24);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Runs once before the first instance or static member is used, calling these four methods
        /// in this order.
        /// </summary>
        static BottomWidget()
        {
            StateCustomerVisitor.RateTag();
            ComputeDecorator();
            SortDecorator();
            ListDecorator();

        }

        internal static void SortDecorator()
        {
        }

        internal static void ResolveDecorator()
        {
        }

        internal static bool WriteDecorator()
        {
            return true;
        }

        internal static BottomWidget CollectDecorator()
        {
            return null;
        }

        internal static object ManageDecorator(int res_low)
        {
            return null;
        }

        internal static object PatchDecorator()
        {
            return null;
        }

        internal static object LogoutDecorator()
        {
            return null;
        }

        internal static object SetDecorator()
        {
            return null;
        }

        internal static object CreateDecorator()
        {
            return null;
        }

        internal static object InterruptDecorator(object a)
        {
            return null;
        }

        internal static void ComputeDecorator()
        {
        }
        internal static void ListDecorator()
        {
        }
    }
}
