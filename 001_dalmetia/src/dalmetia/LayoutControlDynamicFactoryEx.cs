/*
 * Holds one DevExpress LayoutControl and offers helpers for working with it. They create editors,
 * buttons, labels and layout items; they move plain WinForms controls into rows or columns by
 * editing Left and Top; and they find child controls by Name to toggle Enabled or Visible or to
 * fire a click. The layout is set in the constructor or through LayoutControl_Body. Every method
 * that touches it reads the current field, so it must be set before DoCreate,
 * AddControlToRightSide, the Find-based setters or the AddItem-based factories run. The New*
 * factories that only construct a control set its Name, which the Find-based methods later search
 * for, and put the label text in Tag. Unless an item is passed in or AddItem is called, they leave
 * placing the control to the caller.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace dalmetia
{
    /// <summary>
    /// LayoutControl增强功能-动态布局代理类
    /// 传入LayoutControl控件初始化LayoutControl智能布局
    /// </summary>
    public class LayoutControlDynamicFactoryEx
    {
        #region 布局控件-LayoutControl控件只读属性
        /// <summary>
        /// LayoutControl控件对象
        /// </summary>
        LayoutControl _MessageCustomer;

        /// <summary>
        /// 返回操作中的LayoutControl控件对象
        /// </summary>
        public LayoutControl LayoutControl_Body
        {
            // The setter replaces the layout for all later calls; nothing is re-initialised when
            // it changes.
            get => _MessageCustomer;
            set => _MessageCustomer = value;
        }
        #endregion

        #region 布局控件-LayoutControl动态布局代理类
        /// <summary>
        /// 传入一个LayoutControl控件-尝试初始化
        /// 初始化LayoutControl控件内所有包含的控件对象
        /// </summary>
        /// <param name="config">LayoutControl控件对象</param>
        public LayoutControlDynamicFactoryEx(LayoutControl config)
        {
            // The layout is stored as given. A null value is not rejected here and only shows up
            // when a method uses it.
            _MessageCustomer = config;
        }
        #endregion

        #region 布局控件-LayoutControl创建一个Generic.List群组
        /// <summary>
        /// 以列表方式初始化[并可以向LayoutControl布局中填充控件]
        /// </summary>
        /// <param name="appendinit">填充方式</param>
        /// <param name="b">来自外联工作窗口中的控件</param>
        /// <returns></returns>
        public bool DoCreate(bool appendinit, Action b)
        {
            // Unlike the other members, this checks the layout before doing anything else.
            if (_MessageCustomer is null)
                throw new ArgumentNullException($"初始化错误,请初始化布局动态代理类的LayoutControl布局控件");

            // The callback runs only when appendinit is true and is skipped if it is null. Either
            // way the method returns true, so the result does not tell whether anything was
            // filled.
            if (appendinit)
                b?.Invoke();

            return true;
        }

        #region 布局创建二-第一行为横向控件-第二行为纵向控件
        /// <summary>
        /// 横向-纵向布局 
        /// [第二行以纵向布局存在]
        /// </summary>
        /// <param name="arrObj">控件对象</param>
        /// <returns></returns>
        public bool AutoLineOrdered(params object[] arrObj)
        {
            // In this first pass maxHeight holds the running right edge, not a height. Controls
            // are packed left to right from 0 in argument order: widths 50 and 30 give Left 0 and
            // Left 50, and the edge ends at 80. Entries that are not a Control are skipped without
            // taking a slot.
            int maxHeight = 0;

            // 横向控件布局

            for (int i = 0; i < arrObj.Length; ++i)
            {
                switch (arrObj[i])
                {
                    case Control t:
                        t.Left = maxHeight;
                        maxHeight = t.Width + t.Left;
                        break;
                    default:
                        continue;
                }
            }

            // 纵向控件布局
            const int shoot = (-1);
            // -1 marks that no control has been placed yet. The first control keeps its Top: Top 10
            // with Height 20 stays at 10, and the next control then starts at 30. Both passes work
            // on the same controls, so each keeps the Left from the first pass and also gets a new
            // Top.
            maxHeight = shoot;
            for (int i = 0; i < arrObj.Length; ++i)
            {

                switch (arrObj[i])
                {
                    case Control t:

                        if (maxHeight == shoot)
                            maxHeight = t.Top;

                        t.Top = maxHeight;
                        maxHeight = t.Height + t.Top;

                        break;
                    default:
                        continue;
                }
            }

            // Always returns true; an empty array leaves every control unchanged.
            return true;
        }
        /// <summary>
        /// 执行一次纵向布局加载
        /// </summary>
        /// <param name="arrObj"></param>
        /// <returns></returns>
        public bool AutoVerticalLineOrdered(params object[] arrObj)
        {
            // 纵向控件布局
            const int shoot = (-1);
            // Same stacking as the second pass of AutoLineOrdered: the first control keeps its Top,
            // and each later one starts where the previous one ends. Left is not touched.
            int maxHeight = shoot;
            // Non-Control entries are skipped and do not break the chain. For a control with Top 5
            // and Height 20, then a string, then a control of Height 10, the second control gets
            // Top 25.
            for (int i = 0; i < arrObj.Length; ++i)
            {

                switch (arrObj[i])
                {
                    case Control t:

                        if (maxHeight == shoot)
                            maxHeight = t.Top;

                        t.Top = maxHeight;
                        maxHeight = t.Height + t.Top;

                        break;
                    default:
                        continue;
                }
            }

            return true;
        }
        #endregion

        #region 布局创建一- 横向控件-无法控制子布局
        /// <summary>
        /// 添加一个控件到当前布局，并将其放置于最右侧
        /// #添加一个控件到当前布局-设定布局位置（方式：横跨式布局）
        /// </summary>
        /// <param name="setup">控件</param>
        /// <param name="flagspol">每个控件起始距离</param>
        /// <param name="comp">指定控件左侧限制（横跨一个控件）</param>
        public void AddControlToRightSide(Control setup, int flagspol, Control comp = null)
        {
            // max_width is the sum of the widths of the layout's direct child controls, not the
            // rightmost edge, so gaps or overlaps between them are not reflected. LayoutControl,
            // Panel and GroupControl children are left out of the sum.
            int max_width = 0;

            for (int i = 0; i < _MessageCustomer.Controls.Count; ++i)
            {
                switch (_MessageCustomer.Controls[i])
                {
                    case Control obj:
                        if (obj is LayoutControl || obj is Panel || obj is GroupControl)
                            continue;
                        max_width += obj.Width;
                        break;

                    default:
                        continue;
                }
            }

            // flagspol works as a minimum Left. With children of width 40 and 60, the sum is 100,
            // so flagspol 120 gives Left 120 while flagspol 80 gives Left 100.
            if (max_width < flagspol)
                setup.Left = flagspol;
            else setup.Left = max_width;

            // A comp that is a GroupControl overrides the sum and puts setup at flagspol; any
            // other comp has no effect. Only Left changes: setup is not added to the layout, and
            // its Top stays as it is.
            if (!(comp is null))
                if (comp is GroupControl)
                    setup.Left = flagspol;
        }
        #endregion

        #region 布局操作一- 设置控件可操作属性

        /// <summary>
        /// 设置控件可操作属性
        /// </summary>
        /// <param name="item">编码标识（Name）</param>
        /// <param name="stripsecond">是否可以操作</param>
        /// <returns></returns>
        public bool SetEnabled(string item, bool stripsecond)
        {
            if (item is null)
                throw new ArgumentNullException(Naming.Names.EnabledNameisIsNull);

            // With searchAllChildren true, Find also looks inside nested containers. When several
            // controls share the name, only the first one returned is changed.
            var uiComputeCollect =  _MessageCustomer.Controls.Find(item, 
                searchAllChildren: true).FirstOrDefault<Control>();

            // A missing control is reported as ArgumentNullException carrying the name, so the
            // exception type alone does not tell a null argument from an unknown name.
            if (uiComputeCollect is null)
                throw new ArgumentNullException($"{Naming.Names.NooneofdescMayBeFoundFor}{item}");

            uiComputeCollect.Enabled = stripsecond;
            return true;
        }

        /// <summary>
        /// 设置布局中控件的可见性操作（Visible可见属性）
        /// </summary>
        /// <param name="value">控件name标识</param>
        /// <param name="iscust">控件可见性，true:可见,false:不可见</param>
        /// <returns></returns>
        public bool SetControlVisibleEx(string value, bool iscust)
        {
            if (value is null) 
                throw new ArgumentNullException(Naming.Names.VisibleNameisIsNull);

            // Uses the same lookup as SetEnabled, but changes only Visible and returns true on
            // success.
            var uiVisibleTarget = _MessageCustomer.Controls.Find(value,
                 searchAllChildren: true)
                .FirstOrDefault<Control>();

            if (uiVisibleTarget is null)
                throw new ArgumentNullException($"{Naming.Names.NooneofdescMayBeFoundFor}{value}");

            uiVisibleTarget.Visible = iscust;
            return true;
        }

        /// <summary>
        /// 执行控件点击事件
        /// </summary>
        /// <param name="param">指定控件的name</param>
        /// <returns></returns>
        public bool PerformClick(string param)
        {
            if (param is null) 
                throw new ArgumentNullException(Naming.Names.PerformisIsNull);

            Control uiSystem = _MessageCustomer.Controls.Find(param, 
                searchAllChildren: true)
                .FirstOrDefault<Control>();

            if (uiSystem is null) 
                throw new ArgumentNullException($"{Naming.Names.NooneofdescMayBeFoundFor}{param}");

            // Only controls that implement IButtonControl are clicked. Any other control found
            // under that name is left alone, and true is still returned.
            if (uiSystem is IButtonControl uiButton)
                uiButton.PerformClick();

            return true;
        }
        #endregion

        #region 布局创建二- 横向控件-带有子布局控制能力
        /// <summary>
        /// 创建一个空白的布局控件
        /// #默认创建一个空白控件
        /// </summary>
        /// <param name="init_Ptr">开始位置（X）</param>
        /// <param name="sum_map">控件高度</param>
        /// <returns></returns>
        public EmptySpaceItem NewEmptySpaceItem(int init_Ptr = 0, int sum_map = 24)
        {
            //创建SpaceItem布局
            var uiBase = new EmptySpaceItem();
            // The item is built but not added to the layout; the caller must insert it. Its
            // caption is aligned to the near side, and it sits at Y 0 at the given X, 24 high by
            // default.
            uiBase.AppearanceItemCaption.Options.UseTextOptions = true;
            uiBase.AppearanceItemCaption.TextOptions
                 .HAlignment = DevExpress.Utils.HorzAlignment.Near;
            uiBase.Height = sum_map;
            uiBase.Location = new System.Drawing.Point(init_Ptr, 0);
            return uiBase;
        }

        /// <summary>
        /// 在指定位置插入空白控件
        /// </summary>
        /// <param name="instance">开始位置（X）</param>
        /// <param name="counter">控件高度</param>
        /// <param name="insertRESAt">插入指定位置</param>
        /// <returns></returns>
        public EmptySpaceItem NewEmptySpaceItem(int instance, int counter, int insertRESAt)
        {
            var uiEnabled = new EmptySpaceItem();
            uiEnabled.AppearanceItemCaption.Options.UseTextOptions = true;
            uiEnabled.AppearanceItemCaption.TextOptions
                 .HAlignment = DevExpress.Utils.HorzAlignment.Near;
            uiEnabled.Height = counter;
            // Same as the first overload, except that the third argument sets the Y of Location.
            uiEnabled.Location = new System.Drawing.Point(instance, insertRESAt);
            return uiEnabled;
        }

        /// <summary>
        /// 创建EmptySpaceItem控件并插入控件决定位置
        /// 插入指定位置
        /// </summary>
        /// <param name="keyPosition">绝对定位</param>
        /// <returns></returns>
        public EmptySpaceItem NewEmptySpaceItem(int keyPosition)
        {
            var uiProc = new EmptySpaceItem();
            uiProc.AppearanceItemCaption.Options
                .UseTextOptions = true;
            uiProc.AppearanceItemCaption.TextOptions
                 .HAlignment = DevExpress.Utils.HorzAlignment.Near;
            // Equivalent to calling the first overload with the same X and the default height of
            // 24.
            uiProc.Height = 24;
            uiProc.Location = new System.Drawing.Point(keyPosition, 0);
            return uiProc;
        }

        /// <summary>
        /// 创建ButtonEditEx控件-继承自ButtonEdit控件
        /// 采用布局控件默认样式-基本初始化
        /// </summary>
        /// <param name="param">控件编码（及控件标识）</param>
        /// <param name="vis">控件Label标题名称</param>
        /// <returns></returns>
        public ButtonEditEx NewButtonEditEx(string param, string vis)
        {
            //创建ButtonEditEx控件，可以提供ProgressBar进度条显示（已经去除标签显示）
            var uiProps = new ButtonEditEx
            {
                Name = param,
                Tag = vis,
                Size = new System.Drawing.Size(100, 28),
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
            };
            // Tag holds the label text rather than displaying it; the control is 100 by 28 with no
            // margin.
            return uiProps;
        }

        /// <summary>
        /// 创建ButtonEditEx控件-有按钮点击功能的ButtonEditEx
        /// </summary>
        /// <param name="info">控件编码（及控件标识）</param>
        /// <param name="result">控件标签</param>
        /// <param name="proc">控件大小</param>
        /// <param name="attr2">控件最小大小</param>
        /// <param name="v3">控件最大大小</param>
        /// <returns></returns>
        public ButtonEditEx NewButtonEditEx(string info, string result, 
            Size proc, Size attr2, Size v3)
        {
            //创建ButtonEditEx控件，可以提供ProgressBar进度条显示（已经去除标签显示）
            //可设置控件界限范围
            var uiReference = new ButtonEditEx
            {
                Name = info,
                Tag = result,
                Size = proc,
                MinimumSize = attr2,
                MaximumSize = v3,
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
            };
            // The initializer assigns Size before MinimumSize and MaximumSize. WinForms adjusts
            // Size when those limits are set, so a Size outside the range ends up inside it.
            return uiReference;
        }
        /// <summary>
        /// 创建ButtonEditEx控件-有按钮点击功能的ButtonEditEx
        /// 将布局控件动态布局
        /// </summary>
        /// <param name="asset">控件编码</param>
        /// <param name="b">控件标签</param>
        /// <param name="helper">依附布局控件</param>
        /// <returns></returns>
        public ButtonEditEx NewButtonEditEx(string asset, string b, LayoutControlItem helper)
        {
            //创建ButtonEditEx控件，可以提供ProgressBar进度条显示（已经去除标签显示）
            //将此控件加入到布局控件里
            var prop = new ButtonEditEx
            {
                Name = asset,
                Tag = b,
                Size = new Size(69, 20),
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
            };
            // When an item is given, the new control becomes that item's content. With null, the
            // control is returned without being placed.
            if (helper != null)
                helper.Control = prop;
            return prop;
        }
        /// <summary>
        /// 创建ButtonEditEx控件-有按钮点击功能的ButtonEditEx
        /// 设置控件布局为满屏
        /// </summary>
        /// <param name="instance">控件编码</param>
        /// <param name="attr">控件Label标签</param>
        /// <param name="c">按钮大小</param>
        /// <returns></returns>
        public ButtonEditEx NewButtonEditEx(string instance, string attr, int c)
        {

            //创建ButtonEditEx控件，可以提供ProgressBar进度条显示（已经去除标签显示）
            //设置布局为满屏
            var metadata = new ButtonEditEx
            {
                Name = instance,
                Tag = attr,
                Size = new Size(/*宽： */69, /*高： */20),
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
                Dock = DockStyle.Fill,
            };
            // Dock Fill makes the control fill its container. The first button gets width c only
            // if the editor has any buttons, so an empty button list causes no error.
            if (metadata.ButtonEditControl.Properties.Buttons.Count > 0)
                metadata.ButtonEditControl.Properties.Buttons[0].Width = c;
            return metadata;
        }
        /// <summary>
        /// 创建LineEditEx控件[第一个时间控件]
        /// 基本布局-将控件和LabelControl放置于一行
        /// </summary>
        /// <param name="last">控件编码</param>
        /// <param name="connection">控件Label标签</param>
        /// <returns></returns>
        public LineEditEx NewLineEditEx(string last, string connection)
        {
            var uiMetadataIdent = new LineEditEx
            {
                Name = last,
                Tag = connection,
                Size = new Size(69, 20),
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
            };
            // Same defaults as the ButtonEditEx factories: 69 by 20 with no margin, Name used for
            // lookup and the label text in Tag.
            return uiMetadataIdent;
        }
        /// <summary>
        /// 创建LineEditEx控件[第一个时间控件]
        /// 带有子控件布局控制能力-基础布局-将控件和LabelControl放置于一行
        /// </summary>
        /// <param name="setup">控件编码（及控件标识）</param>
        /// <param name="map">控件Label标签</param>
        /// <param name="serv">控件大小</param>
        /// <param name="reg2">控件最小大小</param>
        /// <param name="visitor3">控件最大大小</param>
        /// <returns></returns>
        public LineEditEx NewLineEditEx(string setup, string map,
            Size serv, Size reg2, Size visitor3)
        {
            var descLineEdit = new LineEditEx
            {
                Name = setup,
                Tag = map,
                Size = serv,
                MinimumSize = reg2,
                MaximumSize = visitor3,
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
            };

            // As in the matching ButtonEditEx overload, Size is adjusted to the minimum and
            // maximum assigned after it.
            return descLineEdit;
        }

        /// <summary>
        /// 创建LineEditEx控件[第二个时间控件]
        /// 布局控件动态布局
        /// </summary>
        /// <param name="instance">控件编码（及控件标识）</param>
        /// <param name="ord">控件Label标签</param>
        /// <param name="proc">依附布局</param>
        /// <returns></returns>
        public LineEditEx NewLineEditEx(string instance, string ord, LayoutControlItem proc)
        {
            var listMetadata = new LineEditEx
            {
                Name = instance,
                Tag = ord,
                Size = new Size(69, 20),
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
            };
            // With a null proc, the control is returned without being placed in any item.
            if (proc != null)
                proc.Control = listMetadata;
            return listMetadata;
        }

        /// <summary>
        /// 创建LineEditEx控件[第二个时间控件]
        /// 布局控件动态布局
        /// </summary>
        /// <param name="value">控件编码（及控件标识）</param>
        /// <param name="b">控件Label标签</param>
        /// <param name="offset_serv">控件宽度</param>
        /// <returns></returns>
        public LineEditEx NewLineEditEx(string value, string b, int offset_serv)
        {
            var uiLayouts = new LineEditEx
            {
                Name = value,
                Tag = b,
                Size = new Size(offset_serv, 20),
                Margin = new System.Windows.Forms.Padding(0, 0, 0, 0),
            };
            // Only the width varies here; the height stays at 20.
            return uiLayouts;
        }
        #endregion

        #region 布局创建三- 标签控件，按钮控件，横向复选控件

        /// <summary>
        /// 创建LabelControl控件
        /// 所有标签-静态文本标签
        /// </summary>
        /// <param name="i">控件编码（及控件标识）</param>
        /// <param name="caller">控件Label显示文本</param>
        /// <param name="proc_offset">控件大小</param>
        /// <returns></returns>
        public LabelControl NewLabelControl(string i, string caller, int proc_offset = 75)
        {
            var metadataOperators = new LabelControl
            {
                Name = i,
                Text = caller,
                Size = new Size(proc_offset, 28),
            };
            // The label, SimpleButton and DropDownButton factories share a fixed height of 28 and
            // take a width that defaults to 75. The button's click handler must be attached by the
            // caller.
            return metadataOperators;
        }

        /// <summary>
        /// 创建SimpleButton控件
        /// 简单按钮，带有图片功能
        /// 事件控件需要自行绑定
        /// </summary>
        /// <param name="ident">控件编码（及控件标识）</param>
        /// <param name="second">控件显示文本</param>
        /// <param name="proc_Y">按钮大小</param>
        /// <returns></returns>
        public SimpleButton NewSimpeButton(string ident, string second, int proc_Y = 75)
        {
            var metadata = new SimpleButton
            {
                Name = ident,
                Text = second,
                Size = new Size(proc_Y, 28),
            };
            return metadata;
        }

        /// <summary>
        /// 创建DropDownButton控件
        /// 下拉式菜单按钮控件完整-基本的布局
        /// </summary>
        /// <param name="reference">控件编码（及控件标识）</param>
        /// <param name="attr">控件Label标签</param>
        /// <param name="mindic">控件大小</param>
        /// <returns></returns>
        public DropDownButton NewDropDownButton(string reference, string attr, int mindic = 75)
        {
            var uiCreation = new DropDownButton
            {
                Name = reference,
                Text = attr,
                Margin = new System.Windows.Forms.Padding(3, 3, 3, 3),
                Size = new Size(mindic, 28),
            };
            // Unlike the other factories, this one keeps a 3-pixel margin on every side.
            return uiCreation;
        }

        /// <summary>
        /// 创建自定义格式的控件（将新复选框控件等用户控件）
        /// </summary>
        /// <param name="item">控件</param>
        /// <param name="reg">控件编码（及控件标识）</param>
        /// <param name="helper">布局控件</param>
        /// <returns></returns>
        public LayoutControlItem NewOtherControl(Control item, string reg, Control helper)
        {
            // helper is required only because its text is reset below; the layout item itself is
            // built from item and reg.
            if (helper is null)
                throw new ArgumentNullException(Naming.Names.WhitoutnamingIsNullForVeryfy);

            //创建特殊格式的控件-比如：创建一个添加空格的控件-创建一个自定义控件
            //移除布局提示文本
            var uiJoint =  _MessageCustomer.AddItem(reg, item);
            // AddItem added the control to the layout with reg as the caption. Both limits have a
            // height of 25, so the item stays 25 high and can be 20 to 200 wide.
            uiJoint.MinSize = new Size(20, 25);
            uiJoint.MaxSize = new Size(200, 25);
            uiJoint.TextVisible = false;
            // ResetText puts the helper's Text back to its default; the new item is not affected.
            helper.ResetText();
            return uiJoint;
        }

        /// <summary>
        /// 创建自定义格式的控件（将新复选框控件等用户控件）-LayoutControl动态布局代理
        /// </summary>
        /// <param name="value">控件</param>
        /// <param name="result">控件编码（及控件标识）</param>
        /// <param name="helper">布局控件</param>
        /// <returns></returns>
        public LayoutControlItem NewOtherControl(Control value, string result, LayoutControlItem helper)
        {
            // helper is the existing item the new one is placed against; InsertType.Bottom puts
            // the new item directly below it. A null helper is rejected before anything is added.
            if (helper is null) 
                throw new ArgumentNullException(Naming.Names.WhitoutnamingIsNullForVeryfy);

            //创建特殊格式的控件-比如：创建一个添加空格的控件-创建一个自定义控件
            var uiLinq = _MessageCustomer.AddItem(
                result,
                value,
                helper, 
                DevExpress.XtraLayout.Utils.InsertType.Bottom
                );
            // Only the caption is hidden; sizing is left to the layout.
            uiLinq.TextVisible = false;   

            return uiLinq;
        }

        /// <summary>
        /// 创建自定义格式的控件（将新复选框控件等用户控件）-LayoutControl动态布局代理
        /// </summary>
        /// <param name="last">控件</param>
        /// <param name="cust">布局控件标签</param>
        /// <param name="serv">布局控件最小大小</param>
        /// <param name="visitor2">布局控件最大大小</param>
        /// <param name="x3">布局控件大小</param>
        /// <returns></returns>
        public LayoutControlItem NewOtherControl(Control last, string cust, Size serv, Size visitor2, Size x3)
        {
            //创建特殊格式的控件-比如：创建一个添加空格的控件-创建一个自定义控件
            var uiCharts = new LayoutControlItem(_MessageCustomer, last)
            {
                Text = cust,
                MinSize = serv,
                MaxSize = visitor2,
            };
            // There is no AddItem call here and TextVisible is not changed, so cust stays as the
            // visible caption, and the size limits come straight from the arguments.
            return uiCharts;
        }
        /// <summary>
        /// 创建自定义格式的控件（将新复选框控件等用户控件）-LayoutControl动态布局代理
        /// </summary>
        /// <param name="key">控件</param>
        /// <param name="reg">布局控件标签</param>
        /// <param name="max_pool">附加的宽度</param>
        /// <returns></returns>
        public LayoutControlItem NewOtherControl(Control key, string reg, int max_pool)
        {
            //创建特殊格式的控件-比如：创建一个添加空格的控件-创建一个自定义控件
            var uiClustersId = new LayoutControlItem(_MessageCustomer, key)
            {
                Text = reg,
                MinSize = new Size(20 + max_pool, 21),
                MaxSize = new Size(200 + max_pool, 200),
                Width = 20 + max_pool,
            };
            // max_pool widens all three widths by the same amount: max_pool 30 gives a minimum of
            // 50 by 21, a maximum of 230 by 200 and a starting width of 50.
            return uiClustersId;
        }


        /// <summary>
        /// 创建默认格式的控件（LayoutControlItem可以为控件设置Padding）
        /// </summary>
        /// <param name="var1">控件编码（及控件标识）</param>
        /// <param name="attr">控件</param>
        /// <param name="control">控件大小</param>
        /// <param name="spec2">控件最小大小</param>
        /// <param name="cont3">控件最大大小</param>
        /// <returns></returns>
        public LayoutControlItem NewDefaultItem(string var1, Control attr,
            Size control, Size spec2, Size cont3)
        {
            //创建默认格式的控件-自定义控件布局大小       
            var uiConnection = _MessageCustomer.AddItem();
            // AddItem creates an empty item; it is then named and given the control.
            uiConnection.Name = var1;
            //将控件放置在布局控件内
            uiConnection.Control = attr;
            uiConnection.TextVisible = false;
            uiConnection.MinSize = spec2;
            uiConnection.MaxSize = cont3;
            uiConnection.Size = control;
            // Width is copied from the item after all three size assignments, so the control
            // matches whatever width the item ends up with.
            attr.Width = uiConnection.Width;
            return uiConnection;
        }
        #endregion

        #endregion
    }
}
