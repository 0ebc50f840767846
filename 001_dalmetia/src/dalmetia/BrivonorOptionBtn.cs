/*
 * Implements an option button whose selected and unselected looks come from two style values, plus
 * a static s_SelectedBtn slot that remembers the last button made Checked. A click on the label
 * sets Checked to true, which unchecks the previously selected button, records this one, and only
 * then raises BtnClick. Mouse down and mouse move paint the press and hover colours straight onto
 * BackColor. Mouse up and the label's MouseLeave undo them by assigning Checked its current value,
 * which reruns the colour logic. A style of UseBackColor draws a transparent body with a half-open
 * border in the style colour instead of a fill.
 */
using DevExpress.XtraEditors;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace dalmetia
{
    /// <summary>
    /// 按钮自定义控件
    /// </summary>
    [DefaultEvent("BtnClick")]
    public partial class BrivonorOptionBtn : BrivonorControlBase
    {

        private string m_Reserved;
        /// <summary>
        /// lbl的字体对象
        /// </summary>
        private Font m_LblFont;
        /// <summary>
        /// 是否启用鼠标效果
        /// </summary>
        private bool m_EnabledMouseEffect;

        private Color m_BtnForeColor; //字体颜色
        private Color m_BtnBackColor; //背景颜色
        private Color m_PressColor; //按下时的颜色

        private BrivonorBtnStyleEnum m_Style; //按钮的类型
        private Color m_HoverColor; //鼠标上移起来的颜色

        /// <summary>
        /// 是否选中状态
        /// </summary>
        private bool m_Checked;
        /// <summary>
        /// 选中后的样式
        /// </summary>
        private BrivonorBtnStyleEnum m_SelectedStyle;
        /// <summary>
        /// 未选中后的样式
        /// </summary>
        private BrivonorBtnStyleEnum m_UnSelectedStyle;
        /// <summary>
        /// 当鼠标效果生效时发生
        /// </summary>
        private EventHandler m_MouseEffecting;
        /// <summary>
        /// 当鼠标效果结束时发生
        /// </summary>
        private EventHandler m_MouseEffected;
        /// <summary>
        /// 按钮点击事件
        /// </summary>
        private EventHandler m_BtnClick;

        /// <summary>
        /// 临时变量，保存按钮的背景色
        /// </summary>
        private Color m_UnSelectedColor;
        /// <summary>
        /// 临时变量，保存选中时按钮的背景色
        /// </summary>
        private Color m_SelectedColor;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Label that holds the visible text and font. BtnText and BtnFont read and write it
        /// directly, its Click is what selects the button, and its mouse events are forwarded to
        /// this control so the mouse effects also work over the text.
        /// </summary>
        public System.Windows.Forms.Label lbl;

        /// <summary>
        /// 最终选中的按钮
        /// </summary>
        private static BrivonorOptionBtn s_SelectedBtn;

        /// <summary>
        /// 按钮点击事件
        /// </summary>
        [Description("按钮点击事件"), Category("自定义")]
        public event EventHandler BtnClick
        {
            // Subscribers run only from the label's Click handler, after Checked has already been
            // set to true, so the previous selection is already cleared when they run.
            add { m_BtnClick += value; }
            remove { m_BtnClick -= value; }
        }

        /// <summary>
        /// 主要样式
        /// </summary>
        [Description("主要样式"), Category("自定义")]
        public BrivonorBtnStyleEnum Style
        {
            get { return m_Style; }
            set { m_Style = value; RefreshStyle(); }
        }
        /// <summary>
        /// 鼠标上移颜色
        /// </summary>
        [Description("鼠标上移颜色"), Category("自定义")]
        public Color HoverColor
        {
            get { return m_HoverColor; }
            // When this is Color.Transparent, the mouse-move handler paints BtnBackColor instead,
            // so a transparent hover colour means the plain button colour while hovering.
            set { m_HoverColor = value; RefreshLbl(); }
        }
        /// <summary>
        /// 是否启用鼠标效果
        /// </summary>
        [Description("是否启用鼠标效果"), Category("自定义")]
        public bool EnabledMouseEffect
        {
            get { return m_EnabledMouseEffect; }
            set
            {
                // Each true assignment subscribes the three handlers once more, and each false
                // removes one subscription of each, because delegate removal matches by target and
                // method. The constructor makes the first true assignment, so any later true adds
                // a second set.
                m_EnabledMouseEffect = value;
                if (value == true)
                {
                    this.MouseDown += new MouseEventHandler(OnBtnMouseDown);
                    this.MouseUp += new MouseEventHandler(OnBtnMouseUp);
                    this.MouseMove += new MouseEventHandler(OnBtnMouseMove);
                }
                else
                {
                    this.MouseDown -= new MouseEventHandler(OnBtnMouseDown);
                    this.MouseUp -= new MouseEventHandler(OnBtnMouseUp);
                    this.MouseMove -= new MouseEventHandler(OnBtnMouseMove);
                }
            }
        }
        /// <summary>
        /// 当鼠标效果生效时发生
        /// </summary>
        [Description("鼠标效果生效时发生，需要和MouseEffected同时使用，否则无效"), Category("自定义")]
        public event EventHandler MouseEffecting
        {
            add { m_MouseEffecting += value; }
            remove { m_MouseEffecting -= value; }
        }
        /// <summary>
        /// 当鼠标效果结束时发生
        /// </summary>
        [Description("鼠标效果结束时发生，需要和MouseEffecting同时使用，否则无效"), Category("自定义")]
        public event EventHandler MouseEffected
        {
            add { m_MouseEffected += value; }
            remove { m_MouseEffected -= value; }
        }
        /// <summary>
        /// 按钮背景色
        /// </summary>
        [Description("按钮背景色"), Category("自定义")]
        public Color BtnBackColor
        {
            get { return m_BtnBackColor; }
            // Besides the label refresh, this value is the fallback hover colour used when
            // HoverColor is transparent.
            set { m_BtnBackColor = value; RefreshLbl(); }
        }

        /// <summary>
        /// 按钮字体颜色
        /// </summary>
        [Description("按钮字体颜色"), Category("自定义")]
        public virtual Color BtnForeColor
        {
            get
            {
                return m_BtnForeColor; //字体颜色
            }
            set
            {
                m_BtnForeColor = value;
                // PureForColor mirrors the last assigned font colour; nothing else in this class
                // writes it.
                PureForColor = value;
                RefreshLbl();
            }
        }

        /// <summary>
        /// 根据背景及按钮的样式，确定按钮的基本色
        /// </summary>
        public Color PureForColor { get; set; }

        /// <summary>
        /// 按钮字体
        /// </summary>
        [Description("按钮字体"), Category("自定义")]
        public Font BtnFont
        {
            get { return lbl.Font; }
            // The font lives on the label itself, so m_LblFont is not consulted here; the refresh
            // then reapplies BtnForeColor.
            set { lbl.Font = value; RefreshLbl(); }
        }

        /// <summary>
        /// 按钮文字
        /// </summary>
        [Description("按钮文字"), Category("自定义")]
        public virtual String BtnText
        {
            get { return lbl.Text; }
            set { lbl.Text = value; RefreshLbl(); }
        }

        /// <summary>
        /// 选中按钮外观
        /// </summary>
        [Description("选中时的样式"), Category("自定义")]
        public BrivonorBtnStyleEnum SelectedStyle
        {
            get { return m_SelectedStyle; }
            set
            {
                m_SelectedStyle = value;
                // The style's colour is cached here so the Checked setter and setStyle use it
                // without calling GetStyleColor again; BackColor picks it up on the next Checked
                // assignment.
                m_SelectedColor = BrivonorPublicConst.GetStyleColor(m_SelectedStyle);
                RefreshStyle();
            }
        }

        /// <summary>
        /// 没有选中按钮外观
        /// </summary>
        [Description("未选中时的样式"), Category("自定义")]
        public BrivonorBtnStyleEnum UnSelectedStyle
        {
            get { return m_UnSelectedStyle; }
            set
            {
                m_UnSelectedStyle = value;
                m_UnSelectedColor = BrivonorPublicConst.GetStyleColor(m_UnSelectedStyle);
                RefreshStyle();
            }
        }


        /// <summary>
        /// 获取或设置按钮控件是否处于选中状态
        /// </summary>
        public bool Checked
        {
            get
            {
                return m_Checked;
            }
            set
            {
                m_Checked = value;

                if (m_Checked == true)
                {
                    // Unchecking the previous button runs that button's own setter, which nulls
                    // s_SelectedBtn and paints it unselected; only afterwards does this button
                    // claim the slot. Example: A is selected and B is clicked. B's setter calls
                    // A.Checked = false, A clears the slot and takes its unselected colour, then B
                    // takes its selected colour and becomes s_SelectedBtn. Reassigning true on the
                    // already selected button skips this call.
                    if (s_SelectedBtn != null && s_SelectedBtn != this)
                    {
                        s_SelectedBtn.Checked = false;
                    }

                    //设置按钮背景色
                    this.BackColor = m_SelectedColor;

                    //如果Style==UseBackColor；则设置按钮边框颜色
                    if (m_SelectedStyle == BrivonorBtnStyleEnum.UseBackColor)
                    {
                        // For UseBackColor the fill just set is replaced by transparency, and the
                        // style colour goes to the half-open border drawn by the base class.
                        this.BackColor = Color.Transparent; ;
                        //设置控件边框样式以及边框颜色
                        this.Setup_WorkStatus(BrivonorControlBase.EWorkStatus.eWorkStatusHalfOpen, this.m_SelectedColor);
                    }

                    s_SelectedBtn = this;
                }
                else //m_Checked == false;
                {
                    // The slot is cleared only if it points at this button, so unchecking a button
                    // that is not the current selection leaves the selected one untouched.
                    if (s_SelectedBtn == this)  //如果当前面板就是被选中的那一个
                    {
                        s_SelectedBtn = null;   //移除选择面板
                    }

                    //设置按钮背景色
                    this.BackColor = m_UnSelectedColor;

                    //如果Style==UseBackColor；则设置按钮边框颜色
                    if (m_UnSelectedStyle == BrivonorBtnStyleEnum.UseBackColor)
                    {
                        this.BackColor = Color.Transparent; ;

                        //设置控件边框样式以及边框颜色
                        this.Setup_WorkStatus(BrivonorControlBase.EWorkStatus.eWorkStatusHalfOpen, this.m_UnSelectedColor);
                    }
                }
            }
        }

        public BrivonorOptionBtn()
        {

            // Defaults go into the fields directly rather than through the properties, since the
            // property setters also refresh the label or style.
            this.m_Style = BrivonorBtnStyleEnum.Primary;
            m_BtnBackColor = BrivonorPublicConst.DefaultColor_Primary; //背景颜色
            m_BtnForeColor = Color.White; //字体颜色
            m_PressColor = SystemColors.ButtonHighlight; //按下时的点击色
            m_EnabledMouseEffect = true;
            m_HoverColor = Color.FromArgb(239, 239, 239);//鼠标上移的颜色

            //默认按钮未选中
            m_Checked = false;
            // By default the selected look is Primary and the unselected look is UnUseBackColor;
            // their colours are looked up once here.
            m_SelectedStyle = BrivonorBtnStyleEnum.Primary;
            m_UnSelectedStyle = BrivonorBtnStyleEnum.UnUseBackColor;
            m_SelectedColor = BrivonorPublicConst.GetStyleColor(m_SelectedStyle);
            m_UnSelectedColor = BrivonorPublicConst.GetStyleColor(m_UnSelectedStyle);

            this.m_LblFont = BrivonorPublicConst.DefaultMainFont;

            // The label wiring below needs lbl, so it comes after InitializeComponent.
            InitializeComponent();

            //创建后才可设置默认外观
            BrivonorOptionBtn.TestClient(this, BrivonorOptionBtn.DefineClient(this));
            //设置基本样式
            setStyle();
            lbl.Click += OnBtnClick;
            // lbl 铺满按钮: 鼠标事件转给按钮本身, 离开时恢复选中/未选中颜色
            lbl.MouseDown += (s, e) => OnMouseDown(e);
            lbl.MouseUp += (s, e) => OnMouseUp(e);
            lbl.MouseMove += (s, e) => OnMouseMove(e);
            lbl.MouseLeave += (s, e) => Checked = m_Checked;
            // Routing the stored true through the property is what performs the first subscription
            // of the mouse handlers.
            EnabledMouseEffect = m_EnabledMouseEffect;

        }
        /// <summary>
        /// 鼠标按下时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void RefreshLbl()
        {
            // Pushes the stored font colour onto the label before the base refresh, so every
            // setter that calls RefreshLbl (colours, font, text) reapplies BtnForeColor too.
            lbl.ForeColor = m_BtnForeColor;
            base.RefreshLbl();
        }

        // 点击: 选中本按钮 (同时取消其它按钮) 并触发 BtnClick
        private void OnBtnClick(object sender, EventArgs e)
        {
            Checked = true;
            m_BtnClick?.Invoke(this, e);
        }

        /// <summary>
        /// The press colour stays until mouse up, when OnBtnMouseUp reassigns Checked. The hover
        /// colour set on mouse move likewise stays until mouse up or the label's MouseLeave
        /// reassigns it.
        /// </summary>
        private void OnBtnMouseDown(object sender, EventArgs e)
        {
            //移动背景、边框颜色
            this.BackColor = m_PressColor;
        }

        /// <summary>
        /// 鼠标放开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnMouseUp(object sender, EventArgs e)
        {
            //恢复选中/未选中的背景、边框颜色
            Checked = m_Checked;
        }

        /// <summary>
        /// 鼠标上移动
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnBtnMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //移动背景、边框颜色
            this.BackColor = m_HoverColor == Color.Transparent ? m_BtnBackColor : m_HoverColor;
        }

        #region 重写底层的方法，达到按钮需要的样式

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not on the finalizer path.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);

        }

        #region 按钮样式
        /// <summary>
        /// 按钮样式，重写自定义Lable的样式方法
        /// </summary>
        private void setStyle()
        {
            // Follows the same colour logic as the Checked setter, but also counts the button as
            // selected when it is s_SelectedBtn. It neither unchecks another button nor records
            // this one in the slot.
            ForeColor = m_BtnForeColor; //字体颜色

            //设置是否选中状态
            if (m_Checked || s_SelectedBtn == this)
            {
                //设置按钮背景色
                this.BackColor = m_SelectedColor;

                //如果Style==UseBackColor；则设置按钮边框颜色
                if (m_SelectedStyle == BrivonorBtnStyleEnum.UseBackColor)
                {
                    this.BackColor = Color.Transparent; ;
                    //设置控件边框样式以及边框颜色
                    this.Setup_WorkStatus(BrivonorControlBase.EWorkStatus.eWorkStatusHalfOpen, this.m_SelectedColor);
                }

                // A button shown as selected also takes the focus.
                this.Select();
            }
            else //m_Checked == false;
            {
                //设置按钮背景色
                this.BackColor = m_UnSelectedColor;

                //如果Style==UseBackColor；则设置按钮边框颜色
                if (m_UnSelectedStyle == BrivonorBtnStyleEnum.UseBackColor)
                {
                    this.BackColor = Color.Transparent; ;

                    //设置控件边框样式以及边框颜色
                    this.Setup_WorkStatus(BrivonorControlBase.EWorkStatus.eWorkStatusHalfOpen, this.m_UnSelectedColor);
                }
            }

        }
        #endregion
        #endregion

        /// <summary>
        /// Runs once before the type is first used; PopClient and ViewClient have empty bodies.
        /// </summary>
        static BrivonorOptionBtn()
        {
            Visitors.StateCustomerVisitor.RateTag();
            PopClient();
            Visitors.StateCustomerVisitor.OrderTag();
            ViewClient();
        }

        #region static
        /// <summary>
        /// Every static helper from here to the end of the class either has an empty body or
        /// returns a fixed null, default colour or true. As a result, the constructor's
        /// TestClient(this, DefineClient(this)) call changes nothing.
        /// </summary>
        internal static void TestClient(object a, System.Drawing.Color i)
        {
        }

        internal static object AssetClient(int res_low)
        {
            return null;
        }

        internal static void FindClient(object a, int i)
        {
        }

        internal static void ReadClient(object a, System.Drawing.Color v)
        {
        }

        internal static void DestroyClient(object a, System.Drawing.Color i)
        {
        }

        internal static bool CustomizeClient()
        {
            return true;
        }

        internal static BrivonorOptionBtn ValidateClient()
        {
            return null;
        }

        internal static void DisableClient(object a, object b, object c)
        {
        }

        internal static System.Drawing.Color DefineClient(object a)
        {
            return default(System.Drawing.Color);
        }

        internal static System.Drawing.Color UpdateClient(System.Drawing.Color info, float cfg)
        {
            return default(System.Drawing.Color);
        }

        internal static object OrderClient(object a)
        {
            return null;
        }

        internal static void ForgotClient(object a, bool includespec)
        {
        }

        internal static void CalcClient(object a, bool islast)
        {
        }

        internal static void PopClient()
        {
        }

        internal static void ViewClient()
        {
        }
        #endregion
    }
}
