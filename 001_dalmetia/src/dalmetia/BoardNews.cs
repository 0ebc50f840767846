using Newtonsoft.Json.Linq;
using System;
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// 信息move控件
    /// </summary>
    [System.ComponentModel.DefaultEvent("BtnClick")]
    public partial class BoardNews : DevExpress.XtraEditors.XtraUserControl
    {
        private int m_Method;
        private Int32 _Specification;

        /// <summary>
        /// Starts as an empty array instead of null.
        /// </summary>
        private JArray request = new JArray();
        private Int32 _List;
        private EventHandler _Bridge;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, so their handlers may update the
        /// labels directly.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        /// <summary>
        /// Runs the designer setup before any property on the control is set.
        /// </summary>
        public BoardNews()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// 轮循消息列表
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("消息列表")]
        public JArray BoardMsgLst
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 消息面板的背景色
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("消息面板的背景色")]
        public Color BackColor2
        {
            get
            {
                return (Color)(object)null;
            }
            set
            {
            }
        }

        /// <summary>
        /// 消息切换的间隔时间
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("消息切换时间间隔")]
        public int SwitchInterval
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        public string CurrentBoardId
        {
            get
            {
                return null;
            }
        }

        private void CalculateMap(object v, EventArgs attr)
        {
        }

        private void ResolveMap(object last, EventArgs pred)
        {
        }

        /// <summary>
        /// This is the class's DefaultEvent, so the designer binds a double-click on the control to
        /// it; the name must stay in step with that attribute.
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("按钮点击事件")]
        public event EventHandler BtnClick
        {
            add
            {
            }
            remove
            {
            }
        }

        private void PrepareMap(object param, EventArgs second)
        {
        }

        private void GetMap(object res, EventArgs vis)
        {
        }

        private void CountMap(object asset, EventArgs pred)
        {
        }

        protected override void Dispose(Boolean canvalue)
        {
        }

        private void LoginMap()
        {
        }
    }
}
