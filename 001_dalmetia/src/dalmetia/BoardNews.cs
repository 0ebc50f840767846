/*
 * Shows a rotating list of messages, one "title" at a time, and scrolls from each to the next.
 * When more than one message is loaded, timer1 fires every SwitchInterval ms. It puts the next
 * title in labelControl2 one control height below, and timer2 then moves both labels up 2 px every
 * 20 ms. Once labelControl2 reaches the top, the index advances and LoginMap resets both labels.
 * Hovering over any child control pauses the rotation and leaving resumes it, while clicks on any
 * child raise BtnClick.
 */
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
        /// <summary>
        /// Switch interval in milliseconds, 3000 by default; LoginMap clamps it to at least 1
        /// before giving it to timer1.
        /// </summary>
        private Int32 _Specification;

        /// <summary>
        /// Never null, because the BoardMsgLst setter replaces null with an empty array.
        /// </summary>
        private JArray request = new JArray();
        /// <summary>
        /// Index of the message shown in labelControl1; ResolveMap wraps it with a modulo and a new
        /// list resets it to 0.
        /// </summary>
        private Int32 _List;
        private EventHandler _Bridge;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        public BoardNews()
        {
            this.InitializeComponent();
            _Specification = 3000;
            timer1.Tick += CalculateMap;
            timer2.Tick += ResolveMap;
            // At 2 px per 20 ms tick the text scrolls about 100 px per second.
            timer2.Interval = 20;
            foreach (var c in new System.Windows.Forms.Control[] { labelControl1, labelControl2, simpleButton1 })
            {
                c.Click += PrepareMap;
                c.MouseEnter += CountMap;
                c.MouseLeave += GetMap;
            }
        }

        /// <summary>
        /// 轮循消息列表
        /// </summary>
        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("消息列表")]
        public JArray BoardMsgLst
        {
            get
            {
                return request;
            }
            set
            {
                request = value ?? new JArray();
                // The index is reset because the old one could lie past the end of the new list.
                _List = 0;
                LoginMap();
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
                return BackColor;
            }
            set
            {
                BackColor = labelControl1.BackColor = labelControl2.BackColor = value;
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
                return _Specification;
            }
            set
            {
                _Specification = value;
                LoginMap();
            }
        }

        public string CurrentBoardId
        {
            get
            {
                // Returns the "id" of the shown message, or null when the list is empty.
                return request.Count == 0 ? null : (string)request[_List]["id"];
            }
        }

        // 消息 i 的显示文字
        private string MsgText(int i) => request.Count == 0 ? "" : (string)request[i % request.Count]["title"];

        // 切换时间到: 下一条放在下方, 开始上移
        private void CalculateMap(object v, EventArgs attr)
        {
            timer1.Stop();
            labelControl2.Text = MsgText(_List + 1);
            // Putting the next message exactly one control height below keeps it hidden until the
            // scroll brings it up.
            labelControl2.Top = labelControl1.Top + Height;
            timer2.Start();
        }

        // 上移一步, 下一条到位后成为当前消息
        private void ResolveMap(object last, EventArgs pred)
        {
            labelControl1.Top -= 2;
            labelControl2.Top -= 2;
            // Scrolling continues until labelControl2 reaches top 5; with Height 30 it starts at
            // 35 and needs 15 ticks.
            if (labelControl2.Top > 5) return;
            timer2.Stop();
            // Math.Max guards against modulo by zero if the list was emptied during a scroll.
            _List = (_List + 1) % Math.Max(request.Count, 1);
            LoginMap();
        }

        [System.ComponentModel.Category("自定义"), System.ComponentModel.Description("按钮点击事件")]
        public event EventHandler BtnClick
        {
            add
            {
                _Bridge += value;
            }
            remove
            {
                _Bridge -= value;
            }
        }

        private void PrepareMap(object param, EventArgs second)
        {
            // Forwards clicks with this control as the sender, not the inner label or button.
            _Bridge?.Invoke(this, second);
        }

        // 鼠标离开: 继续轮换
        private void GetMap(object res, EventArgs vis)
        {
            // Rotation resumes only when there are at least two messages to switch between.
            timer1.Enabled = request.Count > 1;
        }

        // 鼠标停留: 暂停轮换
        private void CountMap(object asset, EventArgs pred)
        {
            timer1.Stop();
        }

        protected override void Dispose(Boolean canvalue)
        {
            if (canvalue && components != null)
                components.Dispose();
            base.Dispose(canvalue);
        }

        // 显示当前消息, 多于一条时按间隔轮换
        private void LoginMap()
        {
            labelControl1.Text = MsgText(_List);
            labelControl1.Top = 5;
            labelControl2.Top = 5 + Height;
            // Timer.Interval rejects values of zero or less, so a SwitchInterval of 0 or below
            // becomes 1 ms.
            timer1.Interval = Math.Max(_Specification, 1);
            timer1.Enabled = request.Count > 1;
        }
    }
}
