using System.Linq;
namespace app
{
    partial class SubFormJdSku
    {
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton1 = new DevExpress.XtraEditors.DropDownButton();
            this.dropDownButton2 = new DevExpress.XtraEditors.DropDownButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem4 = new DevExpress.XtraBars.BarButtonItem();
            this.popupMenu1 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenu2 = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupControlContainer1 = new DevExpress.XtraBars.PopupControlContainer();
            this.progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            this.SuspendLayout();
            // splitContainerControl1: 左边 SKU 表格，右边浏览器
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl1);
            this.splitContainerControl1.Panel2.Controls.Add(this.xtraTabControl1);
            this.splitContainerControl1.Size = new System.Drawing.Size(960, 560);
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.MainView = this.gridView1;
            this.gridView1.GridControl = this.gridControl1;
            this.xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 按钮
            this.simpleButton1.Text = "保存当前SKU";
            this.simpleButton1.Click += new System.EventHandler(this.SaveCurrentSku);
            this.simpleButton2.Text = "打开网址";
            this.simpleButton2.Click += (s, e) => this.OpenWhenReady();
            this.simpleButton3.Text = "页面商品";
            this.simpleButton3.Click += new System.EventHandler(this.ShowPageItems);
            this.simpleButton4.Text = "网页源码";
            this.simpleButton4.Click += (s, e) => this.ShowSourceView();
            this.simpleButton5.Text = "保存规格";
            this.simpleButton5.Click += (s, e) => this.SaveIfAllowed();
            this.dropDownButton1.Text = "Default";
            this.dropDownButton1.DropDownControl = this.popupMenu1;
            this.dropDownButton1.Click += new System.EventHandler(this.GridConf_Changed);
            this.dropDownButton2.Text = "搜索";
            this.dropDownButton2.DropDownControl = this.popupMenu2;
            // 菜单
            this.barManager1.Form = this;
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlRight.Manager = this.barManager1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] { this.barButtonItem1, this.barButtonItem2, this.barButtonItem3, this.barButtonItem4 });
            this.barButtonItem1.Caption = "页面链接";
            this.barButtonItem1.ItemClick += (s, e) => this.ResetAndShowLinks();
            this.barButtonItem2.Caption = "采集页面链接";
            this.barButtonItem2.ItemClick += (s, e) => this.CollectPageLinks();
            this.barButtonItem3.Caption = "打开搜索页";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenSearch_ItemClick);
            this.barButtonItem4.Caption = "按SKU查找";
            this.barButtonItem4.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SearchSku_ItemClick);
            this.popupMenu1.ItemLinks.Add(this.barButtonItem1);
            this.popupMenu1.ItemLinks.Add(this.barButtonItem2);
            foreach (var conf in new[] { "Default", "Guid" })
            {
                var itemConf = new DevExpress.XtraBars.BarButtonItem { Caption = conf, Manager = this.barManager1 };
                itemConf.ItemClick += (s, e) => { this.dropDownButton1.Text = conf; this.GridConf_Changed(s, e); };
                this.popupMenu1.ItemLinks.Add(itemConf);
            }
            this.popupMenu1.Manager = this.barManager1;
            this.popupMenu2.ItemLinks.Add(this.barButtonItem3);
            this.popupMenu2.ItemLinks.Add(this.barButtonItem4);
            var itemExport = new DevExpress.XtraBars.BarButtonItem { Caption = "导出", Manager = this.barManager1 };
            itemExport.ItemClick += async (s, e) =>
            {
                using (var dlg = new System.Windows.Forms.SaveFileDialog { Filter = "Excel文件(*.xlsx)|*.xlsx", FileName = "JdSku_" + System.DateTime.Now.ToString("yyyyMMddHHmmss") })
                    if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        try { await new ExportTool_Sku { CrossPageData = new ExportTool_Sku.SCrossPageData { jsnCaptions = new Newtonsoft.Json.Linq.JObject(this.gridView1.Columns.Cast<DevExpress.XtraGrid.Columns.GridColumn>().Where(c => c.Visible).Select(c => new Newtonsoft.Json.Linq.JProperty(c.FieldName + ".Data", new Newtonsoft.Json.Linq.JObject { ["Caption"] = c.Caption }))) } }.ExportSaveAsync(dlg.FileName); }
                        catch (System.Exception ex) { System.Windows.Forms.MessageBox.Show(ex.Message, "导出"); }
            };
            this.popupMenu2.ItemLinks.Add(itemExport);
            var itemQueue = new DevExpress.XtraBars.BarButtonItem { Caption = "开启SKU采集", Manager = this.barManager1 };
            itemQueue.ItemClick += (s, e) =>
            {
                RedirectIOThd_SKU采集.PushDataList(this.skuModels?.Select(this.spider.JdSkuModelConvert).ToList());
                if (!RedirectIOThd_SKU采集.IsRunning) RedirectIOThd_SKU采集.Start();
            };
            this.popupMenu2.ItemLinks.Add(itemQueue);
            this.popupMenu2.Manager = this.barManager1;
            this.popupControlContainer1.Manager = this.barManager1;
            this.popupControlContainer1.Visible = false;
            this.progressBarControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarControl1.Visible = false;
            // layoutControl1: 一行按钮，下面是分栏
            this.layoutControl1.Controls.Add(this.splitContainerControl1);
            this.layoutControl1.Controls.Add(this.simpleButton1);
            this.layoutControl1.Controls.Add(this.simpleButton2);
            this.layoutControl1.Controls.Add(this.dropDownButton1);
            this.layoutControl1.Controls.Add(this.simpleButton3);
            this.layoutControl1.Controls.Add(this.simpleButton4);
            this.layoutControl1.Controls.Add(this.simpleButton5);
            this.layoutControl1.Controls.Add(this.dropDownButton2);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Root = this.layoutControlGroup1;
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.TextVisible = false;
            this.layoutControlGroup1.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            this.layoutControlGroup1.OptionsTableLayout.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
                new DevExpress.XtraLayout.RowDefinition { Height = 30D, SizeType = System.Windows.Forms.SizeType.Absolute },
                new DevExpress.XtraLayout.RowDefinition { Height = 100D, SizeType = System.Windows.Forms.SizeType.Percent } });
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { this.layoutControlGroup2, this.layoutControlItem1 });
            this.layoutControlItem1.OptionsTableLayoutItem.RowIndex = 1;
            // 按钮一行
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.TextVisible = false;
            this.layoutControlGroup2.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
            for (int i = 0; i < 7; i++)
                this.layoutControlGroup2.OptionsTableLayout.ColumnDefinitions.Add(new DevExpress.XtraLayout.ColumnDefinition { Width = 110D, SizeType = System.Windows.Forms.SizeType.Absolute });
            this.layoutControlGroup2.OptionsTableLayout.ColumnDefinitions.Add(new DevExpress.XtraLayout.ColumnDefinition { Width = 100D, SizeType = System.Windows.Forms.SizeType.Percent });
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5,
                this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8 });
            this.layoutControlItem1.Control = this.splitContainerControl1;
            this.layoutControlItem2.Control = this.simpleButton1;
            this.layoutControlItem3.Control = this.simpleButton2;
            this.layoutControlItem4.Control = this.dropDownButton1;
            this.layoutControlItem5.Control = this.simpleButton3;
            this.layoutControlItem6.Control = this.simpleButton4;
            this.layoutControlItem7.Control = this.simpleButton5;
            this.layoutControlItem8.Control = this.dropDownButton2;
            var row = new[] { this.layoutControlItem2, this.layoutControlItem3, this.layoutControlItem4, this.layoutControlItem5, this.layoutControlItem6, this.layoutControlItem7, this.layoutControlItem8 };
            for (int i = 0; i < row.Length; i++)
            {
                row[i].TextVisible = false;
                row[i].OptionsTableLayoutItem.ColumnIndex = i;
            }
            this.layoutControlItem1.TextVisible = false;
            this.emptySpaceItem1.AllowHotTrack = false;
            this.simpleSeparator1.AllowHotTrack = false;
            // SubFormJdSku
            this.ClientSize = new System.Drawing.Size(1000, 640);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.progressBarControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SubFormJdSku";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
