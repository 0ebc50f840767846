using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace app
{
	partial class SubFormJdLink
	{
		private TextEdit edit_start_pageno, edit_pages, edit_start_pointcount, edit_end_pointcount, edit_sleep_interval, edit_price_min, edit_price_max, edit_hotcomment_min, textEdit6;
		private CheckEdit gridView1_itemcaption, gridView1_itemcaption_link, gridView1_brand, gridView1_jdbrandname, gridView1_jdId, gridView1_model, gridView1_hotcomment,
			gridView1_price, gridView1_price_original, gridView1_price_low, gridView1_shopurl, gridView1_sale_counts, gridView1_supply_method, gridView1_after_sale,
			gridView1_file_size, gridView1_screen_resolution, gridView1_standard_resolution, gridView1_custom_resolution, gridView1_memory_capacity,
			gridView1_storage_capacity, gridView1_company_name, gridView1_appearance_service, gridView1_alltitle,
			checkBox_auto_import, checkBox_product_max, checkBox_page_checked, checkBox1, checkBox2;
		private ComboBoxEdit comboBoxEdit_product_type, comboBoxEdit_product_units;
		private MemoEdit memoEdit1, memoEdit2, memoEdit3, memoEdit5, memoEdit6;
		private SpinEdit spinEdit1, spinEdit2;
		private JdLinkSetup jdLinkSetup1;
		private JdLinkTable jdLinkTable1;
		private JdLinkGridView jdLinkGridView1;
		private JdLinkException jdLinkException1;
		private JdLinkDetailTimer jdLinkDetailTimer1;
		private CsucIndicator csucIndicator1;
		private RunControl runControl1;
		private DalmetiaLog4Net dalmetiaLog4Net1;
		private SstuiEngine sstuiEngine1;

		/// <summary>一行控件（lines 行高；带说明文字的编辑框前加标签）</summary>
		private static FlowLayoutPanel Row(int lines, params Control[] controls)
		{
			var flow = new FlowLayoutPanel { Width = 520, Height = 29 * lines };
			foreach (var c in controls)
			{
				if (c is TextBoxBase && c.Tag != null) flow.Controls.Add(new LabelControl { Text = (string)c.Tag, Margin = new Padding(3, 6, 0, 0) });
				flow.Controls.Add(c);
			}
			return flow;
		}

		private static TextEdit Edit(string caption, string value) => new TextEdit { Tag = caption, Text = value, Width = 50 };

		private static CheckEdit Check(string caption) => new CheckEdit { Text = caption, AutoSize = true };

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl { Manager = this.barManager1 };
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl { Manager = this.barManager1 };
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl { Manager = this.barManager1 };
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl { Manager = this.barManager1 };
			this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem { Caption = "详情列表", Manager = this.barManager1 };
			this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem { Caption = "详情树", Manager = this.barManager1 };
			this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem { Caption = "详情列", Manager = this.barManager1 };
			this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem { Caption = "关键词", Manager = this.barManager1 };
			this.barButtonItem5 = new DevExpress.XtraBars.BarButtonItem { Caption = "规格列表", Manager = this.barManager1 };
			this.barButtonItem6 = new DevExpress.XtraBars.BarButtonItem { Caption = "异常面板", Manager = this.barManager1 };
			var itemMode = new DevExpress.XtraBars.BarButtonItem { Caption = "切换采集模式", Manager = this.barManager1 };
			var itemUpload = new DevExpress.XtraBars.BarButtonItem { Caption = "上传数据", Manager = this.barManager1 };
			var itemBrowser = new DevExpress.XtraBars.BarButtonItem { Caption = "读取浏览器设置", Manager = this.barManager1 };
			var itemSetup = new DevExpress.XtraBars.BarButtonItem { Caption = "应用解析设置", Manager = this.barManager1 };
			var itemExport = new DevExpress.XtraBars.BarButtonItem { Caption = "导出", Manager = this.barManager1 };
			this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components) { Manager = this.barManager1 };
			this.popupMenu1.AddItems(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2, this.barButtonItem3 });
			this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components) { Manager = this.barManager1 };
			this.popupMenu2.AddItems(new DevExpress.XtraBars.BarItem[] { this.barButtonItem4, this.barButtonItem5, this.barButtonItem6, itemMode, itemUpload, itemBrowser, itemSetup, itemExport });

			this.memoEdit1 = new MemoEdit { Name = "memoEdit1", Tag = "起始地址", Text = "https://www.3.cn/?utm_source=YOUR_UTM_SOURCE&utm_term=http%3A%2F%2Fwww.jd.com%2F", Height = 40 };
			this.simpleButton1 = new SimpleButton { Text = "打开" };
			this.btnParse = new SimpleButton { Text = "解析" };
			this.simpleButton2 = new SimpleButton { Text = "批量采集" };
			this.simpleButton3 = new SimpleButton { Text = "停止" };
			this.simpleButton4 = new SimpleButton { Text = "清空数据" };
			this.dropDownButton1 = new DropDownButton { Text = "查看详情", Width = 100, DropDownControl = this.popupMenu1 };
			this.dropDownButton2 = new DropDownButton { Text = "更多", Width = 80, DropDownControl = this.popupMenu2 };
			this.csucIndicator1 = new CsucIndicator();
			this.progressBarControl1 = new ProgressBarControl { Width = 200, Height = 16 };

			this.edit_start_pageno = Edit("起始页", "1");
			this.edit_pages = Edit("页数", "1");
			this.edit_start_pointcount = Edit("起始点数", "0");
			this.edit_end_pointcount = Edit("结束点数", "0");
			this.edit_sleep_interval = Edit("间隔(ms)", "1000");
			this.edit_price_min = Edit("最低价", "0");
			this.edit_price_max = Edit("最高价", "0");
			this.edit_hotcomment_min = Edit("最少评论", "0");
			this.gridView1_itemcaption = Check("商品名"); this.gridView1_itemcaption_link = Check("商品链接"); this.gridView1_brand = Check("品牌");
			this.gridView1_jdbrandname = Check("京东品牌名"); this.gridView1_jdId = Check("京东Id"); this.gridView1_model = Check("型号");
			this.gridView1_hotcomment = Check("评论数"); this.gridView1_price = Check("价格"); this.gridView1_price_original = Check("原价");
			this.gridView1_price_low = Check("最低价"); this.gridView1_shopurl = Check("店铺链接"); this.gridView1_sale_counts = Check("销量");
			this.gridView1_supply_method = Check("供货方式"); this.gridView1_after_sale = Check("售后服务"); this.gridView1_file_size = Check("容量");
			this.gridView1_screen_resolution = Check("屏幕分辨率"); this.gridView1_standard_resolution = Check("标准分辨率"); this.gridView1_custom_resolution = Check("自定义分辨率");
			this.gridView1_memory_capacity = Check("运行内存"); this.gridView1_storage_capacity = Check("硬盘容量"); this.gridView1_company_name = Check("服务商");
			this.gridView1_appearance_service = Check("外观服务"); this.gridView1_alltitle = Check("标题");
			this.checkBox_auto_import = Check("自动导入"); this.checkBox_product_max = Check("最多商品"); this.checkBox_page_checked = Check("按页检查");
			this.comboBoxEdit_product_type = new ComboBoxEdit { Width = 60 };
			this.comboBoxEdit_product_type.Properties.Items.AddRange(new object[] { 0, 1, 2 });
			this.comboBoxEdit_product_type.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEdit_product_type.SelectedIndex = 0;
			this.comboBoxEdit_product_units = new ComboBoxEdit { Width = 60 };
			this.comboBoxEdit_product_units.Properties.Items.AddRange(new object[] { "件", "台", "个" });
			this.comboBoxEdit_product_units.SelectedIndex = 0;
			this.jdLinkSetup1 = new JdLinkSetup { Width = 520, Height = 90 };

			this.memoEdit5 = new MemoEdit { Tag = "上传地址", Width = 220, Height = 22 };
			this.memoEdit6 = new MemoEdit { Tag = "上传备注", Width = 120, Height = 22 };
			this.textEdit6 = new TextEdit { Tag = "代理", Width = 100 };
			this.spinEdit1 = new SpinEdit { Width = 60, Maximum = 65535 };
			this.spinEdit2 = new SpinEdit { Width = 50, Minimum = 1, Maximum = 64 };
			this.checkBox1 = Check("多线程");
			this.checkBox2 = Check("下载文件");
			this.memoEdit2 = new MemoEdit { Height = 22, Width = 200, ReadOnly = true };
			this.memoEdit3 = new MemoEdit { Height = 22, Width = 200, ReadOnly = true };

			this.layoutControl1 = new LayoutControl { Dock = DockStyle.Fill };
			this.layoutControlGroup1 = new LayoutControlGroup { EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True, GroupBordersVisible = false, TextVisible = false };
			this.layoutControlItem1 = new LayoutControlItem { Text = "起始地址", Control = this.memoEdit1 };
			this.layoutControlItem2 = new LayoutControlItem { TextVisible = false, Control = Row(2, this.simpleButton1, this.btnParse, this.simpleButton2, this.simpleButton3, this.simpleButton4, this.dropDownButton1, this.dropDownButton2, this.csucIndicator1) };
			this.layoutControlItem3 = new LayoutControlItem { Text = "采集参数", Control = Row(2, this.edit_start_pageno, this.edit_pages, this.edit_start_pointcount, this.edit_end_pointcount, this.edit_sleep_interval, this.edit_price_min, this.edit_price_max, this.edit_hotcomment_min) };
			this.layoutControlItem4 = new LayoutControlItem { Text = "检查列", Control = Row(5, this.gridView1_itemcaption, this.gridView1_itemcaption_link, this.gridView1_brand, this.gridView1_jdbrandname, this.gridView1_jdId, this.gridView1_model, this.gridView1_hotcomment, this.gridView1_price, this.gridView1_price_original, this.gridView1_price_low, this.gridView1_shopurl, this.gridView1_sale_counts, this.gridView1_supply_method, this.gridView1_after_sale, this.gridView1_file_size, this.gridView1_screen_resolution, this.gridView1_standard_resolution, this.gridView1_custom_resolution, this.gridView1_memory_capacity, this.gridView1_storage_capacity, this.gridView1_company_name, this.gridView1_appearance_service, this.gridView1_alltitle) };
			this.layoutControlItem5 = new LayoutControlItem { Text = "选项", Control = Row(1, this.checkBox_auto_import, this.checkBox_product_max, this.checkBox_page_checked, this.comboBoxEdit_product_type, this.comboBoxEdit_product_units) };
			this.layoutControlItem6 = new LayoutControlItem { Text = "采集设置", Control = this.jdLinkSetup1 };
			var browserItem = new LayoutControlItem { Text = "浏览器设置", Control = Row(2, this.memoEdit5, this.memoEdit6, this.textEdit6, this.spinEdit1, this.spinEdit2, this.checkBox1, this.checkBox2) };
			var resultItem = new LayoutControlItem { Text = "结果", Control = Row(1, this.memoEdit2, this.memoEdit3) };
			this.simpleSeparator1 = new SimpleSeparator { AllowHotTrack = false };
			this.statusItem = new LayoutControlItem { Text = " ", Control = this.progressBarControl1 };
			this.stopHintItem = new LayoutControlItem { Text = "停止：Esc", Control = new Label { Width = 0, Height = 18 } };
			this.emptySpaceItem1 = new EmptySpaceItem { AllowHotTrack = false };
			this.layoutControlGroup1.Items.AddRange(new BaseLayoutItem[] { this.layoutControlItem1, this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, browserItem, resultItem, this.simpleSeparator1, this.statusItem, this.stopHintItem, this.emptySpaceItem1 });
			this.layoutControl1.Root = this.layoutControlGroup1;

			this.sstuiEngine1 = new SstuiEngine { Dock = DockStyle.Fill };
			this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.gridControl1 = new DevExpress.XtraGrid.GridControl { Dock = DockStyle.Fill, MainView = this.mainGridView };
			this.mainGridView.GridControl = this.gridControl1;
			this.jdLinkTable1 = new JdLinkTable();
			this.jdLinkGridView1 = new JdLinkGridView { Grid = this.gridControl1, Table = this.jdLinkTable1 };
			this.jdLinkDetailTimer1 = new JdLinkDetailTimer { View = this.jdLinkGridView1 };
			this.jdLinkException1 = new JdLinkException { Dock = DockStyle.Fill };
			this.dalmetiaLog4Net1 = new DalmetiaLog4Net { Dock = DockStyle.Fill };
			this.runControl1 = new RunControl { RequiredFields = new Control[] { this.memoEdit1 } };
			this.components.Add(this.jdLinkTable1);
			this.components.Add(this.jdLinkGridView1);
			this.components.Add(this.runControl1);

			// 异常面板（默认隐藏）：左异常列表，右日志
			this.splitContainerControl1 = new SplitContainerControl { Dock = DockStyle.Left, Width = 320, Visible = false, PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1 };
			this.splitContainerControl1.Panel1.Controls.Add(this.jdLinkException1);
			var log = new Panel { Dock = DockStyle.Bottom, Height = 110 };
			log.Controls.Add(this.dalmetiaLog4Net1);
			log.Controls.Add(this.splitContainerControl1);
			var browserAndGrid = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
			browserAndGrid.Panel1.Controls.Add(this.sstuiEngine1);
			browserAndGrid.Panel2.Controls.Add(this.gridControl1);
			var right = new Panel { Dock = DockStyle.Fill };
			right.Controls.Add(browserAndGrid);
			right.Controls.Add(log);
			var main = new SplitContainer { Dock = DockStyle.Fill };
			main.Panel1.Controls.Add(this.layoutControl1);
			main.Panel2.Controls.Add(right);

			this.simpleButton1.Click += (s, e) => this.LoadStartUrl();
			this.btnParse.Click += (s, e) => this.StartParse();
			this.simpleButton2.Click += this.OnCollectClick;
			this.simpleButton3.Click += this.OnStartClick;
			this.simpleButton4.Click += (s, e) => this.ClearData();
			this.dropDownButton1.Click += (s, e) => this.popupMenu1.ShowPopup(this.dropDownButton1.PointToScreen(new System.Drawing.Point(0, this.dropDownButton1.Height)));
			this.dropDownButton2.Click += (s, e) => this.popupMenu2.ShowPopup(this.dropDownButton2.PointToScreen(new System.Drawing.Point(0, this.dropDownButton2.Height)));
			this.barButtonItem1.ItemClick += this.OnShowDetailList;
			this.barButtonItem2.ItemClick += this.OnShowDetailTree;
			this.barButtonItem3.ItemClick += this.OnShowDetailColumns;
			this.barButtonItem4.ItemClick += (s, e) => this.ShowKeywordDialog();
			this.barButtonItem5.ItemClick += (s, e) => this.ShowSpecListDialog();
			this.barButtonItem6.ItemClick += (s, e) => this.ToggleExceptionPanel();
			itemMode.ItemClick += this.OnCollectModeClick;
			itemUpload.ItemClick += (s, e) => this.UploadData();
			itemBrowser.ItemClick += (s, e) => this.LoadBrowserSettings();
			itemExport.ItemClick += async (s, e) => await new ExportTool { CrossPageData = new ExportTool.SCrossPageData { jsnCaptions = new Newtonsoft.Json.Linq.JObject { ["DataExportDlg"] = "导出商品链接" }, actLog = this.BestAddLog } }.ExportSaveAsync("");
			itemSetup.ItemClick += (s, e) => this.ApplySetup(SubFormJdLinkKey.ParamJsn ?? new Newtonsoft.Json.Linq.JObject(), DataCollect.Conf.ConfigHelper.AreaName);
			// 浏览器设置编辑框写回浏览器
			this.memoEdit5.TextChanged += (s, e) => this.sstuiEngine1.UpdateUrl = this.memoEdit5.Text;
			this.memoEdit6.TextChanged += (s, e) => this.sstuiEngine1.UpdateText = this.memoEdit6.Text;
			this.textEdit6.TextChanged += (s, e) => this.sstuiEngine1.ProxyUrl = this.textEdit6.Text;
			this.spinEdit1.ValueChanged += (s, e) => this.sstuiEngine1.RemoteDebugPort = (int)this.spinEdit1.Value;
			this.spinEdit2.ValueChanged += (s, e) => this.sstuiEngine1.ThreadCount = (int)this.spinEdit2.Value;
			this.checkBox1.CheckedChanged += (s, e) => this.sstuiEngine1.UseMutiThread = this.checkBox1.Checked;
			this.checkBox2.CheckedChanged += (s, e) => this.sstuiEngine1.DownloadFile = this.checkBox2.Checked;
			this.Load += this.OnLayoutEnable;

			this.CancelButton = this.simpleButton3;
			this.ClientSize = new System.Drawing.Size(1280, 760);
			this.Controls.Add(main);
			main.SplitterDistance = 640;
			browserAndGrid.SplitterDistance = 260;
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Text = "商品链接采集";
			this.StartPosition = FormStartPosition.CenterScreen;
		}
	}
}
