/*
 * Runs a link-collection screen. The constructor builds the designer controls, then InitData
 * connects a JdLinkSpider to this form's callbacks: finished runs go to OnCollectFinished, each
 * parsed item to AddNewItem, and log lines to BestAddLog. A collect click checks billing and the
 * collecting flag, reads the page, point, price and column options into a Hashtable, and hands it
 * to the spider's ExcuteCollectTask. StartParse instead goes through RunCollect to CollectAll,
 * which counts pending nodes, routes keyword capture through the browser engine, collects all
 * nodes and shows a summary. The spider's CURR_COLLECTING, StopFlag and CURR_COLLECT_MODE fields
 * are the state these paths read or reset. StopAll restores the layout, the parse button and the
 * status text after a run or a cancel.
 */
using bstcef;
using alvonor;
using bstlib;
using CefSharp;
using CefSharp.WinForms;
using Cross.Models;
using DataCollect.CCL;
using DataCollect.Helper;
using DataCollect.Conf;
using DataCollect.Models;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraSplashScreen;
using HtmlAgilityPack;
using JdSkuApp.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace app
{
	public partial class SubFormJdLink : XtraForm
	{
		private ChromiumWebBrowser chromiumWebBrowser;

		private EngineControl engineControl;

		private Type engineType;

		/// <summary>
		/// Column layout used by LoadGridConf; InitData sets its FullFilePath before LoadCustomConf
		/// reads the custom configuration.
		/// </summary>
		private JdLink_Default_GridConf gridConf;

		/// <summary>
		/// Created in InitData and used by the collect, cancel, mode, parse and dialog handlers;
		/// its CURR_COLLECTING, StopFlag and CURR_COLLECT_MODE fields carry the run state from one
		/// click to the next.
		/// </summary>
		private JdLinkSpider spider;

		/// <summary>
		/// Items handed over during the current run whose product_id already appears in the
		/// FilterMessage list. CollectAll clears it at the start of a run, and EditMessage and
		/// UpdateMessage count it for the summary.
		/// </summary>
		private List<DataCollect.Models.JdLinkModel> collectedItems;

		/// <summary>
		/// Built in InitData from the spider's Cap_KeywordRequestHandler. CollectAll registers it
		/// as a message router on the engine, and GetDataCount passes it to GetLinks.
		/// </summary>
		private KeywordCapRequestHandler keywordCapHandler;

		/// <summary>
		/// Used by ApplySetup to apply a setup object and by UploadData to send the copied rows.
		/// </summary>
		private JdLinkBLL linkBll;

		/// <summary>
		/// Last setup passed to ApplySetup; it starts as null and is handed to FillStorages when
		/// GetDataCount first finds no data.
		/// </summary>
		private JObject setupJson;

		/// <summary>
		/// Disposed with the form. CollectAll creates it if it is still null and adds the detail
		/// timer to it.
		/// </summary>
		private IContainer components;

		private LayoutControl layoutControl1;

		private LayoutControlGroup layoutControlGroup1;

		private SplitContainerControl splitContainerControl1;

		private SimpleButton simpleButton1;

		private LayoutControlItem statusItem;

		private LayoutControlItem layoutControlItem1;

		private SimpleButton btnParse;

		private LayoutControlItem stopHintItem;

		private DevExpress.XtraBars.BarManager barManager1;

		private DevExpress.XtraBars.BarDockControl barDockControlTop;

		private DevExpress.XtraBars.BarDockControl barDockControlBottom;

		private DevExpress.XtraBars.BarDockControl barDockControlLeft;

		private DevExpress.XtraBars.BarDockControl barDockControlRight;

		private DropDownButton dropDownButton1;

		private LayoutControlItem layoutControlItem2;

		private SimpleButton simpleButton2;

		private LayoutControlItem layoutControlItem3;

		private DevExpress.XtraGrid.GridControl gridControl1;

		private DevExpress.XtraGrid.Views.Grid.GridView mainGridView;

		private SimpleSeparator simpleSeparator1;

		private DevExpress.XtraBars.PopupMenu popupMenu1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem2;

		private DevExpress.XtraBars.BarButtonItem barButtonItem3;

		private ProgressBarControl progressBarControl1;

		private SimpleButton simpleButton3;

		private LayoutControlItem layoutControlItem4;

		private SimpleButton simpleButton4;

		private LayoutControlItem layoutControlItem5;

		private DropDownButton dropDownButton2;

		private LayoutControlItem layoutControlItem6;

		private EmptySpaceItem emptySpaceItem1;

		private DevExpress.XtraBars.BarButtonItem barButtonItem4;

		private DevExpress.XtraBars.BarButtonItem barButtonItem5;

		private DevExpress.XtraBars.BarButtonItem barButtonItem6;

		private DevExpress.XtraBars.PopupMenu popupMenu2;

		public SubFormJdLink()
		{
			// The controls must exist before InitData runs, because InitData reads sstuiEngine1,
			// jdLinkSetup1, jdLinkException1 and, through LoadGridConf, mainGridView.
			this.InitializeComponent();
			this.InitData();
		}

		/// <summary>有提示文字时请用户确认；空文字直接通过</summary>
		private bool RateMessage(string msg)
		{
			return string.IsNullOrEmpty(msg) || XtraMessageBox.Show(msg, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
		}

		private bool SelectMessage()
		{
			// Asked when a run is already in progress; only OK lets the caller go on.
			return XtraMessageBox.Show("正在采集，是否继续？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
		}

		/// <summary>有未过期的授权（已付费）为 1，否则 0</summary>
		private int BillingEnable()
		{
			// Returns 1 only when a license object exists and its ExpireDate is later than the
			// current local time. A missing object or an expired one gives 0, which OnCollectClick
			// treats as the trial case.
			DataCollect.Models.LicenseModel license = ClientDataConf.LicenseObj;
			return license != null && license.ExpireDate > DateTime.Now ? 1 : 0;
		}

		private void TestSerializer(object sender, EventArgs e)
		{
			// Logs the imported count from DataCount and the waiting count from GetWaitNodesCount,
			// for example 120 imported and 30 to collect. It is called after switching to mode 3
			// when data is already imported.
			this.BestAddLog(string.Format("已导入 {0} 条，待采集 {1} 条", this.spider.DataCount, this.spider.GetWaitNodesCount()), false, Color.Black);
		}

		/// <summary>停止采集</summary>
		private void CancelSerializer(object sender, EventArgs e)
		{
			// Sets the stop flag and clears the running flags on both the spider and its
			// cross-page data, stops the engine, then restores the controls through StopAll.
			this.spider.StopFlag = true;
			this.spider.CURR_COLLECTING = false;
			this.spider.CrossPageData.IsRuning = false;
			this.sstuiEngine1.Engine.Stop();
			this.StopAll();
		}

		/// <summary>本次采集中表里已有的行数</summary>
		private int EditMessage()
		{
			// Counts entries as added, with no deduplication, so an item handed over twice is
			// counted twice.
			return this.collectedItems.Count;
		}

		/// <summary>本次采集中已有的行，在数据源里的条数</summary>
		private int UpdateMessage()
		{
			// The product ids go into a set, and each source row whose product id column matches
			// any of them is counted once. For example, ids {A, B} against rows A, A, C give 2.
			// With no data source the result is 0.
			var ids = new HashSet<string>(this.collectedItems.ConvertAll(i => i.product_id));
			return this.spider.currentDataSource == null ? 0 : Array.FindAll(this.spider.currentDataSource.Select(), r => ids.Contains(r[DefDataDict.tcolProductId] as string)).Length;
		}

		/// <summary>节点交出前：表里已有的记下</summary>
		private void spider_addnode(DataCollect.Models.JdLinkModel item)
		{
			// An item is recorded only when the list returned by FilterMessage already holds an
			// entry with the same product_id, so products not yet in that list are not counted.
			if (this.jdLinkTable1.FilterMessage().Exists(x => x.product_id == item.product_id))
			{
				this.collectedItems.Add(item);
			}
		}

		public void BestAddLog(string text, bool clear, Color color)
		{
			// With clear set, only the on-form log is emptied first; LogHelper receives the line
			// in both cases.
			if (clear)
			{
				this.dalmetiaLog4Net1.Clear();
			}
			this.dalmetiaLog4Net1.AddLog(text, color);
			LogHelper.AddLog(text, color);
		}

		private void OnLayoutEnable(object sender, EventArgs e)
		{
			this.layoutControl1.Enabled = true;
		}

		private void SetParsingState()
		{
			// Disables the button so a second parse cannot start while this one is under way;
			// ResetParseButton enables it again.
			this.btnParse.Text = "正在解析";
			this.btnParse.Enabled = false;
		}

		private void ResetParseButton(string text = "")
		{
			// Null or empty text restores the default caption, and any other text becomes the
			// caption. In both cases the button is enabled again.
			bool flag = !string.IsNullOrEmpty(text);
			if (flag)
			{
				this.btnParse.Text = text;
			}
			else
			{
				this.btnParse.Text = "解析";
			}
			this.btnParse.Enabled = true;
		}

		private void EnableLayout()
		{
			this.layoutControl1.Enabled = true;
		}

		public void StopAll()
		{
			// Touches only the controls, never the spider flags; it runs after a finished run,
			// after a cancel and at the start of GetDataCount.
			this.EnableLayout();
			this.ResetParseButton("");
			this.statusItem.Text = "";
		}

		private void OnCollectModeClick(object sender, EventArgs e)
		{
			this.stopHintItem.Text = "停止：Esc";
			// A mode other than Link switches to Link, allowed only when CurrentDeployType is 1.
			// Other deploy types get a notice and the spider state is left as it was.
			ECollectModeType collectMode = this.GetCollectMode();
			bool flag = collectMode != ECollectModeType.Link;
			if (flag)
			{
				bool flag2 = DataCollect.Conf.ConfigHelper.CurrentDeployType != 1;
				if (flag2)
				{
					XtraMessageBox.Show("本版本不支持跨线采集方式，请联系体验官购买正式版", "提示");
				}
				else
				{
					// Clears the running and stop flags before selecting mode 3. If data was
					// already imported, the counts are logged at once.
					this.spider.CURR_COLLECTING = false;
					this.spider.StopFlag = false;
					this.spider.CURR_COLLECT_MODE = 3;
					bool flag3 = this.spider.CheckDataImported();
					if (flag3)
					{
						this.TestSerializer(this, new EventArgs());
					}
				}
			}
			else
			{
				// Link mode switches back to mode 2 (Default).
				this.spider.CURR_COLLECT_MODE = 2;
			}
		}

		private void OnStartClick(object sender, EventArgs e)
		{
			// Stops the current run by passing the same sender and arguments to CancelSerializer.
			this.CancelSerializer(sender, e);
		}

		private void OnCollectClick(object sender, EventArgs e)
		{
			// RateMessage with empty text returns true without showing a dialog, so this first
			// check passes.
			bool flag2 = !this.RateMessage("");
			if (!flag2)
			{
				// When a run is in progress the user must press OK to continue; Cancel ends the
				// click here with no state change.
				bool flag3 = this.spider.CURR_COLLECTING && !this.SelectMessage();
				if (!flag3)
				{
					// Without a valid license, the collecting flag is cleared and a trial notice
					// is shown instead.
					bool flag4 = this.BillingEnable() == 1;
					if (flag4)
					{
						// Both report handlers are attached only for deploy types other than 1; they
						// replace those of an earlier click.
						bool flag5 = DataCollect.Conf.ConfigHelper.CurrentDeployType != 1;
						if (flag5)
						{
							// The assignment replaces the whole invocation list and the += below
							// appends the sync call. Each invocation therefore runs the report
							// call and then the sync call, and the caller receives the Task of the
							// last delegate.
							DataCollect.CCL.CollectReportCCL.ReportHandler = delegate
							{
								this.spider.ReportNodesToCloudAsync(true);
								return Task.FromResult(true);
							};
						}
						if (flag5)
						{
							DataCollect.CCL.CollectReportCCL.ReportHandler += delegate
							{
								this.spider.SyncNodesFromCloudAsync();
								return Task.FromResult(true);
							};
						}
						// The old flag is read before the flag is set, so only a click that finds
						// no run in progress builds and runs the task; a click during a run only
						// asks again.
						bool flag8 = this.spider.CURR_COLLECTING;
						this.spider.CURR_COLLECTING = true;
						if (flag8)
						{
							this.SelectMessage();
						}
						else
						{
							ExcuteCollectTask excuteCollectTask = delegate
							{
								this.statusItem.Text = "";
								// Convert.ToInt32 throws FormatException on empty or non-numeric
								// text and OverflowException on values outside the Int32 range.
								// Any page, point, sleep or price box that is left blank stops the
								// run here, and the collecting flag is cleared again. A null
								// EditValue converts to 0.
								IDictionary parameters = new Hashtable
								{
									{
										"first_pageno",
										Convert.ToInt32(this.edit_start_pageno.Text)
									},
									{
										"col_pages",
										Convert.ToInt32(this.edit_pages.Text)
									},
									{
										"col_pointstart",
										Convert.ToInt32(this.edit_start_pointcount.Text)
									},
									{
										"col_pointend",
										Convert.ToInt32(this.edit_end_pointcount.Text)
									},
									{
										"col_sleepinterval",
										Convert.ToInt32(this.edit_sleep_interval.Text)
									},
									{
										"gridView1_itemcaption",
										this.gridView1_itemcaption.Checked
									},
									{
										"gridView1_itemcaption_link",
										this.gridView1_itemcaption_link.Checked
									},
									{
										"gridView1_brand",
										this.gridView1_brand.Checked
									},
									{
										"gridView1_jdbrandname",
										this.gridView1_jdbrandname.Checked
									},
									{
										"gridView1_jdId",
										this.gridView1_jdId.Checked
									},
									{
										"gridView1_model",
										this.gridView1_model.Checked
									},
									{
										"gridView1_hotcomment",
										this.gridView1_hotcomment.Checked
									},
									{
										"gridView1_price",
										this.gridView1_price.Checked
									},
									{
										"gridView1_price_original",
										this.gridView1_price_original.Checked
									},
									{
										"gridView1_price_low",
										this.gridView1_price_low.Checked
									},
									{
										"gridView1_shopurl",
										this.gridView1_shopurl.Checked
									},
									{
										"auto_import",
										this.checkBox_auto_import.Checked
									},
									{
										"gridView1_sale_counts",
										this.gridView1_sale_counts.Checked
									},
									{
										"product_type",
										Convert.ToInt32(this.comboBoxEdit_product_type.EditValue)
									},
									{
										"product_units",
										this.comboBoxEdit_product_units.Text
									},
									{
										"product_max",
										this.checkBox_product_max.Checked
									},
									{
										"timeoutSeconds",
										Convert.ToInt32(this.jdLinkSetup1.numericUpDown_timeoutSeconds.Value)
									},
									{
										"iterate_jdlinks",
										this.jdLinkSetup1.checkBox_iterate_links.Checked
									},
									{
										"gridView1_supply_method",
										this.gridView1_supply_method.Checked
									},
									{
										"gridView1_after_sale",
										this.gridView1_after_sale.Checked
									},
									{
										"gridView1_file_size",
										this.gridView1_file_size.Checked
									},
									{
										"gridView1_screen_resolution",
										this.gridView1_screen_resolution.Checked
									},
									{
										"gridView1_standard_resolution",
										this.gridView1_standard_resolution.Checked
									},
									{
										"gridView1_custom_resolution",
										this.gridView1_custom_resolution.Checked
									},
									{
										"gridView1_memory_capacity",
										this.gridView1_memory_capacity.Checked
									},
									{
										"gridView1_storage_capacity",
										this.gridView1_storage_capacity.Checked
									},
									{
										"gridView1_company_name",
										this.gridView1_company_name.Checked
									},
									{
										"gridView1_appearance_service",
										this.gridView1_appearance_service.Checked
									},
									{
										"gridView1_alltitle",
										this.gridView1_alltitle.Checked
									},
									{
										"page_checked",
										this.checkBox_page_checked.Checked
									},
									{
										"min_price",
										Convert.ToInt32(this.edit_price_min.Text)
									},
									{
										"max_price",
										Convert.ToInt32(this.edit_price_max.Text)
									},
									{
										"min_hotcomment",
										Convert.ToInt32(this.edit_hotcomment_min.Text)
									},
									{
										"J2C_enabled",
										this.jdLinkSetup1.checkbox_10.Checked
									},
									{
										"J2CBat_enabled",
										this.jdLinkSetup1.checkbox_cVS.Checked
									},
									{
										"J2CDelphi_enabled",
										this.jdLinkSetup1.checkbox_QzJ.Checked
									},
									{
										"J2CSql_enabled",
										this.jdLinkSetup1.checkbox_Eht.Checked
									},
									{
										"J2CMysql_enabled",
										this.jdLinkSetup1.checkbox_P7f.Checked
									},
									{
										"J2A_enabled",
										this.jdLinkSetup1.checkbox_bNV.Checked
									},
									{
										"J2T_enabled",
										this.jdLinkSetup1.checkbox_Fqb.Checked
									},
									{
										"jsException_resume",
										this.jdLinkSetup1.radio_resume.Checked
									},
									{
										"jsException_ignore",
										this.jdLinkSetup1.radio_ignore.Checked
									},
									{
										"jsException_wait",
										this.jdLinkSetup1.radio_wait.Checked
									}
								};
								// All options reach the spider in one Hashtable: checkboxes as
								// bool, number boxes and the product type as int, and
								// product_units as raw text.
								return this.spider.ExcuteCollectTask(parameters);
							};
							try
							{
								// The delegate runs directly on the calling thread. An exception
								// thrown while building the table or calling the spider clears
								// CURR_COLLECTING and is rethrown to the caller.
								excuteCollectTask();
							}
							catch
							{
								this.spider.CURR_COLLECTING = false;
								throw;
							}
						}
					}
					else
					{
						this.spider.CURR_COLLECTING = false;
						XtraMessageBox.Show("本版本为试用版，无法进行批量操作。如需使用，可联系体验官购买正式版，谢谢。", "提示");
					}
				}
			}
		}

		private void OnShowDetailList(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Each of the three detail views needs parsed data. It opens a non-modal window over
			// the FilterMessage list only once the spider has a data source; otherwise it shows a
			// warning.
			bool flag = this.spider.currentDataSource != null;
			if (flag)
			{
				JdLink_ItemDetail_List jdLink_ItemDetail_List = new JdLink_ItemDetail_List(this.jdLinkTable1.FilterMessage());
				jdLink_ItemDetail_List.Show();
			}
			else
			{
				XtraMessageBox.Show("请先解析后台数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void OnShowDetailTree(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Same check as OnShowDetailList, but opens the tree view.
			bool flag = this.spider.currentDataSource != null;
			if (flag)
			{
				JdLink_ItemDetail_Tree jdLink_ItemDetail_Tree = new JdLink_ItemDetail_Tree(this.jdLinkTable1.FilterMessage());
				jdLink_ItemDetail_Tree.Show();
			}
			else
			{
				XtraMessageBox.Show("请先解析后台数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void OnShowDetailColumns(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			// Same check as OnShowDetailList, but opens the column view.
			bool flag = this.spider.currentDataSource != null;
			if (flag)
			{
				JdLink_ItemDetail_Col jdLink_ItemDetail_Col = new JdLink_ItemDetail_Col(this.jdLinkTable1.FilterMessage());
				jdLink_ItemDetail_Col.Show();
			}
			else
			{
				XtraMessageBox.Show("请先解析后台数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private ECollectModeType GetCollectMode()
		{
			ECollectModeType result;
			// Maps the spider's mode numbers to the enum: 1 Normal, 2 Default, 3 Link. Any other
			// number, including 0, is treated as Normal.
			switch (this.spider.CURR_COLLECT_MODE)
			{
			case 1:
				result = ECollectModeType.Normal;
				break;
			case 2:
				result = ECollectModeType.Default;
				break;
			case 3:
				result = ECollectModeType.Link;
				break;
			default:
				result = ECollectModeType.Normal;
				break;
			}
			return result;
		}

		private void StartParse()
		{
			// The button is disabled first. Each branch below that does not start a run resets it
			// with ResetParseButton; a started run re-enables it through the StopAll call at the
			// start of GetDataCount.
			this.SetParsingState();
			// Missing required fields in runControl1 end the parse here.
			bool flag = this.runControl1.CheckRequiredFields();
			if (flag)
			{
				this.csucIndicator1.ShowLoading();
				ECollectModeType collectMode = this.GetCollectMode();
				bool flag2 = collectMode == ECollectModeType.Link;
				if (flag2)
				{
					bool flag3 = DataCollect.Conf.ConfigHelper.CurrentDeployType != 1;
					if (flag3)
					{
						this.csucIndicator1.ShowLoading();
						XtraMessageBox.Show("本版本不支持跨线采集方式，请联系体验官购买正式版", "提示");
						this.ResetParseButton("");
					}
					else
					{
						bool flag4 = !this.spider.CheckDataImported();
						if (flag4)
						{
							this.ResetParseButton("");
							this.csucIndicator1.ShowLoading();
						}
						else
						{
							int num = this.spider.CurrentNodeCount();
							// Nothing is left to collect when the imported count does not exceed
							// the current node count and no stop was requested. For example,
							// DataCount 50 with 50 nodes gives 0, and the mode falls back to 2
							// instead of running. With 50 imported and 30 nodes, the remaining 20
							// go to RunCollect.
							bool flag5 = (this.spider.DataCount - num <= 0) & !this.spider.StopFlag;
							if (flag5)
							{
								this.spider.CURR_COLLECT_MODE = 2;
								this.ResetParseButton("");
								this.csucIndicator1.ShowLoading();
							}
							else
							{
								bool flag6 = !this.RunCollect();
								if (flag6)
								{
									this.ResetParseButton("");
									this.csucIndicator1.ShowLoading();
								}
							}
						}
					}
				}
				else
				{
					// Modes other than Link go straight to collection.
					bool flag7 = !this.RunCollect();
					if (flag7)
					{
						this.ResetParseButton("");
						this.csucIndicator1.ShowLoading();
					}
				}
			}
			else
			{
				this.ResetParseButton("");
				this.csucIndicator1.ShowLoading();
			}
		}

		private bool RunCollect()
		{
			// Runs the whole collection through CollectAll, then reports true.
			this.CollectAll();
			return true;
		}

		private void AddNewItem(DataCollect.Models.JdLinkModel item)
		{
			// A null item is ignored.
			bool flag = item != null;
			if (flag)
			{
				// Each optional text field is trimmed, and null or empty becomes an empty string,
				// so the checks below also treat whitespace-only values as empty.
				string text = !string.IsNullOrEmpty(item.supply_method) ? item.supply_method.Trim() : "";
				string text2 = !string.IsNullOrEmpty(item.after_sale) ? item.after_sale.Trim() : "";
				string str = !string.IsNullOrEmpty(item.file_size) ? item.file_size.Trim() : "";
				string str2 = !string.IsNullOrEmpty(item.screen_resolution) ? item.screen_resolution.Trim() : "";
				string str3 = !string.IsNullOrEmpty(item.standard_resolution) ? item.standard_resolution.Trim() : "";
				string str4 = !string.IsNullOrEmpty(item.custom_resolution) ? item.custom_resolution.Trim() : "";
				string str5 = !string.IsNullOrEmpty(item.memory_capacity) ? item.memory_capacity.Trim() : "";
				string str6 = !string.IsNullOrEmpty(item.storage_capacity) ? item.storage_capacity.Trim() : "";
				string str7 = !string.IsNullOrEmpty(item.company_name) ? item.company_name.Trim() : "";
				string text3 = !string.IsNullOrEmpty(item.appearance_service) ? item.appearance_service.Trim() : "";
				string text4 = !string.IsNullOrEmpty(item.title) ? item.title.Trim() : "";
				// The enabled columns are checked in a fixed order; the first empty one shows a
				// message and drops the whole item, while an unchecked column may stay empty. For
				// example, with supply method and title both checked, an item with a supply method
				// but a blank title is rejected with the title message.
				bool flag2 = this.gridView1_supply_method.Checked && string.IsNullOrEmpty(text);
				if (flag2)
				{
					XtraMessageBox.Show("供货方式空值!", "提示");
				}
				else
				{
					bool flag3 = this.gridView1_after_sale.Checked && string.IsNullOrEmpty(text2);
					if (flag3)
					{
						XtraMessageBox.Show("售后服务空值!", "提示");
					}
					else
					{
						bool flag4 = this.gridView1_file_size.Checked && string.IsNullOrEmpty(str);
						if (flag4)
						{
							XtraMessageBox.Show("容量(主要为视频编辑、制作设置的参数)空值!", "提示");
						}
						else
						{
							bool flag5 = this.gridView1_screen_resolution.Checked && string.IsNullOrEmpty(str2);
							if (flag5)
							{
								XtraMessageBox.Show("屏幕分辨率空值!", "提示");
							}
							else
							{
								bool flag6 = this.gridView1_standard_resolution.Checked && string.IsNullOrEmpty(str3);
								if (flag6)
								{
									XtraMessageBox.Show("标准分辨率(显示器) 空值!", "提示");
								}
								else
								{
									bool flag7 = this.gridView1_custom_resolution.Checked && string.IsNullOrEmpty(str4);
									if (flag7)
									{
										XtraMessageBox.Show("自定义分辨率空值!", "提示");
									}
									else
									{
										bool flag8 = this.gridView1_memory_capacity.Checked && string.IsNullOrEmpty(str5);
										if (flag8)
										{
											XtraMessageBox.Show("运行内存空值!", "提示");
										}
										else
										{
											bool flag9 = this.gridView1_storage_capacity.Checked && string.IsNullOrEmpty(str6);
											if (flag9)
											{
												XtraMessageBox.Show("硬盘容量空值!", "提示");
											}
											else
											{
												bool flag10 = this.gridView1_company_name.Checked && string.IsNullOrEmpty(str7);
												if (flag10)
												{
													XtraMessageBox.Show("服务商空值!", "提示");
												}
												else
												{
													bool flag11 = this.gridView1_appearance_service.Checked && string.IsNullOrEmpty(text3);
													if (flag11)
													{
														XtraMessageBox.Show("外观服务空值!", "提示");
													}
													else
													{
														bool flag12 = this.gridView1_alltitle.Checked && string.IsNullOrEmpty(text4);
														if (flag12)
														{
															XtraMessageBox.Show("标题空值!", "提示");
														}
														else
														{
															// Only an item that passes every check gets its
															// trimmed values written back before it is stored.
															item.supply_method = text;
															item.after_sale = text2;
															item.file_size = str;
															item.screen_resolution = str2;
															item.standard_resolution = str3;
															item.custom_resolution = str4;
															item.memory_capacity = str5;
															item.storage_capacity = str6;
															item.company_name = str7;
															item.appearance_service = text3;
															item.title = text4;
															// The spider assigns the id used for the table row,
															// and the grid view is refreshed only when
															// AddMessage returns true.
															int itemID = this.spider.AddNewItem(item);
															bool flag13 = this.jdLinkTable1.AddMessage(item, itemID);
															bool flag14 = flag13;
															if (flag14)
															{
																this.jdLinkGridView1.UpdateMessage();
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}

		private void OnCollectFinished(List<DataCollect.Models.JdLinkModel> items)
		{
			// Hides the exception panel, enables the setup controls again and restores the form
			// controls.
			this.splitContainerControl1.Visible = false;
			this.jdLinkSetup1.EnabledAll();
			this.StopAll();
		}

		public void BestAddLog(string init, Color reg = default)
		{
			Color black = Color.Black;
			// A tag in the first bracket pair picks the color: 1 black, 2 red, 3 dark blue, 4 dark
			// gray, 5 dark magenta. For example, "[3] done" is dark blue. Text whose first ] comes
			// before its first [, such as "a]b[3]", or an unknown tag such as [7], stays black.
			int num = init.IndexOf("[");
			int num2 = init.IndexOf("]");
			bool flag = num >= 0 && num2 > num;
			if (flag)
			{
				string text = init.Substring(num + 1, num2 - num - 1);
				bool flag2 = text == "1";
				if (flag2)
				{
					black = Color.Black;
				}
				else
				{
					bool flag3 = text == "2";
					if (flag3)
					{
						black = Color.Red;
					}
					else
					{
						bool flag4 = text == "3";
						if (flag4)
						{
							black = Color.DarkBlue;
						}
						else
						{
							bool flag5 = text == "4";
							if (flag5)
							{
								black = Color.DarkGray;
							}
							else
							{
								bool flag6 = text == "5";
								if (flag6)
								{
									black = Color.DarkMagenta;
								}
							}
						}
					}
				}
			}
			// The full text, tag included, is logged without clearing.
			this.BestAddLog(init, false, black);
		}

		private void ShowCollectResult(int res_count, int ID_cfg)
		{
			// The updated count is the larger of the items recorded in this run and the source
			// rows they match. For example, 3 recorded items matching 5 rows give 5.
			int num = this.EditMessage();
			num = Math.Max(num, this.UpdateMessage());
			// Deploy types other than 1 always show a summary, even for zero records, while type 1
			// shows a hint instead when nothing was collected. The caption is "ID_" followed by
			// the configuration id.
			bool flag = DataCollect.Conf.ConfigHelper.CurrentDeployType != 1;
			if (flag)
			{
				bool flag2 = num <= 0;
				if (flag2)
				{
					string format = "解析完成，共收集 {0} 条记录";
					XtraMessageBox.Show(string.Format(format, res_count), "ID_" + ID_cfg);
				}
				else
				{
					string format = "解析完成，共收集 {0} 条记录；其中已有更新的 {1}";
					XtraMessageBox.Show(string.Format(format, res_count, num), "ID_" + ID_cfg);
				}
			}
			else
			{
				bool flag3 = res_count <= 0;
				if (flag3)
				{
					XtraMessageBox.Show("无可解析的记录数，建议更改解析设置，谢谢", "提示");
				}
				else
				{
					bool flag4 = num <= 0;
					if (flag4)
					{
						string format = "解析完成，共收集 {0} 条记录";
						XtraMessageBox.Show(string.Format(format, res_count), "ID_" + ID_cfg);
					}
					else
					{
						string format = "解析完成，共收集 {0} 条记录；其中已有更新的 {1}";
						XtraMessageBox.Show(string.Format(format, res_count, num), "ID_" + ID_cfg);
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			bool flag = disposing && this.components != null;
			if (flag)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitData()
		{
			this.gridConf = new JdLink_Default_GridConf();
			this.gridConf.FullFilePath = DataCollect.Conf.ConfigHelper.filePath_Default_GridConf;
			this.LoadGridConf();
			this.spider = new JdLinkSpider();
			// Each spider callback points back to this form: log lines are written without
			// clearing, each parsed node goes to AddNewItem, and async parse messages go to the
			// exception panel.
			this.spider.CrossPageData.engine_control = this.sstuiEngine1;
			this.spider.CrossPageData.actLog = (text, color) => this.BestAddLog(text, false, color);
			this.spider.CollectFinished = this.OnCollectFinished;
			this.spider.NotifyNodeContext = new NodeContext(this.AddNewItem);
			this.spider.NotifyCefSharpSetting = new CefSharpSettingHandler(JdLinkBLL.Cap_CefSpiderSetting);
			this.spider.NotifyAsyncParseMsg = new DataCollect.Models.JdLinkModel.AsyncParseMsgHandler(this.jdLinkException1.GetAsyncMessage);
			this.collectedItems = new List<DataCollect.Models.JdLinkModel>();
			// Keyword link lookups from the setup panel call the spider's GetLinks directly.
			this.jdLinkSetup1.iJdMobileKeywordHandler = new JdLinkSetup.JdMobileKeywordHandler(this.spider.GetLinks);
			this.keywordCapHandler = new KeywordCapRequestHandler(this.spider.Cap_KeywordRequestHandler);
			this.linkBll = new JdLinkBLL();
			this.setupJson = null;
		}

		/// <summary>表格的列按列配置：展示列的标题和宽度；用户改的宽度记入配置并保存</summary>
		private void LoadGridConf()
		{
			// Custom settings are loaded first, so the shown field list reflects them. Each shown
			// field gets a visible column with its caption and width from the field JSON, and a
			// shown field with no JSON entry fails here.
			this.gridConf.LoadCustomConf();
			JObject fields = this.gridConf.GetAllFieldJson();
			foreach (string name in this.gridConf.GetShownFieldList())
			{
				this.mainGridView.Columns.Add(new DevExpress.XtraGrid.Columns.GridColumn { FieldName = name, Caption = (string)fields[name]["CaptionFormatValue"], Width = (int)fields[name]["FrozXw"], Visible = true });
			}
			// On each width change, one configuration record is rebuilt from the column's visible
			// index, field name and new width plus the stored field values, joined by the split
			// character. It is saved asynchronously only when UpdateColumnWidthByUser returns
			// true.
			this.mainGridView.ColumnWidthChanged += async (s, e) =>
			{
				JToken c = fields[e.Column.FieldName];
				string part = string.Join(dalmetia.WidgetComponentConst.CHAR_SPLIT2.ToString(), e.Column.VisibleIndex, e.Column.FieldName, e.Column.Width, c["CaptionFormatValue"], c["FormatFormatKind"], "", "", c["ColumnSizingMode"], c["FormatFormatValue"], c["FormatFormatFlag"], c["FormatFormatShowKbs"], "", c["ColumnLoadState"]);
				if (this.gridConf.UpdateColumnWidthByUser(part, e.Column.VisibleIndex))
				{
					await this.gridConf.SaveCustomConfAsync();
				}
			};
		}

		private void LoadStartUrl()
		{
			this.csucIndicator1.ShowLoading();
			// Only a URL that passes CheckUrl is loaded; otherwise the box is refilled with a
			// default start address so the user can try again.
			bool flag = JdLinkParse.CheckUrl(this.memoEdit1.Text.Trim());
			if (flag)
			{
				this.sstuiEngine1.LoadUrl(this.memoEdit1.Text.Trim());
			}
			else
			{
				XtraMessageBox.Show("请输入正确的url链接跳转地址，才能正常初始化！", "提示");
				this.memoEdit1.Text = "https://www.3.cn/?utm_source=YOUR_UTM_SOURCE&utm_term=http%3A%2F%2Fwww.jd.com%2F";
			}
		}

		private void ToggleExceptionPanel()
		{
			// Toggles the panel. When it becomes visible, a blank model wired to the exception
			// panel's message handler is added with id 0 to a new table, and the grid view is
			// refreshed if AddMessage returned true.
			this.splitContainerControl1.Visible = !this.splitContainerControl1.Visible;
			bool flag = this.splitContainerControl1.Visible;
			if (flag)
			{
				JdLinkTable jdLinkTable = new JdLinkTable();
				DataCollect.Models.JdLinkModel jdLinkModel = new DataCollect.Models.JdLinkModel();
				jdLinkModel.asyncHander = new DataCollect.Models.JdLinkModel.AsyncParseMsgHandler(this.jdLinkException1.GetAsyncMessage);
				bool flag2 = jdLinkTable.AddMessage(jdLinkModel, 0);
				bool flag3 = flag2;
				if (flag3)
				{
					this.jdLinkGridView1.UpdateMessage();
				}
			}
		}

		private void ShowKeywordDialog()
		{
			// Both dialogs here are modal and are disposed when closed.
			using (SubFormJdLinkKey subFormJdLinkKey = new SubFormJdLinkKey())
			{
				subFormJdLinkKey.ShowDialog();
			}
		}

		private void ShowSpecListDialog()
		{
			using (SubFormJdLinkSpec_List subFormJdLinkSpec_List = new SubFormJdLinkSpec_List())
			{
				subFormJdLinkSpec_List.ShowDialog();
			}
		}

		private void ClearData()
		{
			string message = "确认要清空数据吗？";
			// Nothing is cleared unless the user presses OK.
			bool flag = XtraMessageBox.Show(message, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
			if (flag)
			{
				this.progressBarControl1.Visible = true;
				// Invoke runs the unchecking on the UI thread and waits for it to finish before
				// the stored settings are reset.
				this.Invoke(new Action(delegate
				{
					this.gridView1_itemcaption.Checked = false;
					this.gridView1_itemcaption_link.Checked = false;
					this.gridView1_brand.Checked = false;
					this.gridView1_jdbrandname.Checked = false;
					this.gridView1_jdId.Checked = false;
					this.gridView1_model.Checked = false;
					this.gridView1_hotcomment.Checked = false;
					this.gridView1_price.Checked = false;
					this.gridView1_price_original.Checked = false;
					this.gridView1_price_low.Checked = false;
					this.gridView1_shopurl.Checked = false;
					this.gridView1_sale_counts.Checked = false;
					this.gridView1_supply_method.Checked = false;
					this.gridView1_after_sale.Checked = false;
					this.gridView1_file_size.Checked = false;
					this.gridView1_screen_resolution.Checked = false;
					this.gridView1_standard_resolution.Checked = false;
					this.gridView1_custom_resolution.Checked = false;
					this.gridView1_memory_capacity.Checked = false;
					this.gridView1_storage_capacity.Checked = false;
					this.gridView1_company_name.Checked = false;
					this.gridView1_appearance_service.Checked = false;
					this.gridView1_alltitle.Checked = false;
				}));
				// After the checkboxes, these are emptied in order: the XML settings, the task's
				// stored data, the table, the grid, the data source and the exception panel.
				DataCollect.Conf.ConfigHelper.ReSetXml();
				if (this.spider.TaskObj != null)
				{
					ITaskObject taskObj = this.spider.TaskObj;
					taskObj.DeleteAll();
				}
				this.jdLinkTable1.ClearMessage();
				this.jdLinkGridView1.UpdateMessage();
				if (this.spider.currentDataSource != null)
				{
					this.spider.currentDataSource.Clear();
				}
				this.jdLinkException1.Clear();
				this.barDockControlLeft.Refresh();
			}
		}

		private void UploadData()
		{
			// An empty grid ends the upload without a message.
			bool flag = this.mainGridView.RowCount == 0;
			if (!flag)
			{
				string text = string.Concat(new string[]
				{
					this.sstuiEngine1.BrowserUpdateUrl(),
					" | 正在上传到盛天网络，请稍等... \r\n\r\n备注：第1个空格为URL分割符，后面字符串为备注。其他空格为参数分割符。\r\n\r\n【URL】【描述】 【参数空格符】【代理url】【上传profile】【代理port】\r\n"
				});
				// The prompt starts with the upload URL from the engine; Cancel stops here.
				bool flag2 = XtraMessageBox.Show(text, "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK;
				if (!flag2)
				{
					// A DataTable copy named mainlist is sent, so the upload works on its own rows
					// rather than the live table.
					DataTable dt = this.spider.currentDataSource.Copy();
					dt.TableName = "mainlist";
					DataCollect.Models.JdLinkModel jdLinkModel = this.jdLinkGridView1.GetMessage();
					// A null result from GetMessage blocks the upload; otherwise its uuid is
					// passed along with the remark text and URL read from the engine.
					bool flag3 = jdLinkModel == null;
					if (flag3)
					{
						XtraMessageBox.Show("请先解析后台数据，确保有数据", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					}
					else
					{
						InfoModel infoModel = new InfoModel();
						infoModel.profile_remark = this.sstuiEngine1.BrowserUpdateText();
						string serverUrl = this.sstuiEngine1.BrowserUpdateUrl();
						this.linkBll.TestOnline(infoModel, dt, serverUrl, jdLinkModel.uuid);
					}
				}
			}
		}

		private void LoadBrowserSettings()
		{
			// Copies the engine's current upload, proxy, debug port, thread and download settings
			// into the edit controls.
			this.memoEdit5.Text = this.sstuiEngine1.BrowserUpdateUrl();
			this.memoEdit6.Text = this.sstuiEngine1.BrowserUpdateText();
			this.textEdit6.Text = this.sstuiEngine1.BrowserUpdateProxyUrl();
			this.spinEdit1.Text = this.sstuiEngine1.BrowserUpdateRemoteDebugPort();
			this.spinEdit2.Text = this.sstuiEngine1.BrowserUpdateThreadCount();
			this.checkBox1.Checked = this.sstuiEngine1.BrowserUpdateUseMutiThread();
			this.checkBox2.Checked = this.sstuiEngine1.BrowserUpdateDownloadFile();
		}

		private void ApplySetup(JObject setup, string areaName)
		{
			this.BestAddLog("解析参数设置：" + Convert.ToString(setup), false, Color.Black);
			// The engine gets a scroll action when scroll-into-view is checked and a click action
			// otherwise. The setup is then applied and kept for GetDataCount.
			bool @checked = this.sstuiEngine1.CheckedScrollIntoView();
			bool flag = @checked;
			if (flag)
			{
				this.sstuiEngine1.AddScrollAction();
			}
			else
			{
				this.sstuiEngine1.AddClickAction();
			}
			this.linkBll.JdLink_HandleSetup(setup, areaName, null);
			this.setupJson = setup;
		}

		private int GetDataCount()
		{
			this.BestAddLog("正在获取数据总条数...");
			this.StopAll();
			// The waiting, success and failed node counts are passed as strings, together with the
			// area name, to JdLinkParse.GetDataCount.
			string text = this.spider.GetWaitNodesCount().ToString();
			string text2 = this.spider.GetSuccessNodesCount().ToString();
			string text3 = this.spider.GetFailedNodesCount().ToString();
			int result = JdLinkParse.GetDataCount(ConfigHelper.AreaName, text, text2, text3);
			// A count of zero or less triggers one refill from the last setup and a second count,
			// with no further retry.
			bool flag = result <= 0;
			if (flag)
			{
				this.spider.FillStorages(this.setupJson);
				result = JdLinkParse.GetDataCount(ConfigHelper.AreaName, text, text2, text3);
			}
			this.BestAddLog(string.Format("{0}：{1}", this.spider.TaskID, result));
			int result2 = result;
			// When keywords are set, the count is replaced by the result of GetLinks, which
			// receives keywordCapHandler.
			bool flag2 = this.spider.kwArr != null && this.spider.kwArr.Length > 0;
			if (flag2)
			{
				this.BestAddLog("正在采集后台数据\r\n请稍等，采集过程关系到数据采集的完整性", false, Color.Black);
				result2 = this.spider.GetLinks(this.keywordCapHandler);
			}
			return result2;
		}

		private void CollectAll()
		{
			this.statusItem.Text = "";
			this.dalmetiaLog4Net1.DisabledStatus = false;
			// The count comes first, because a zero or negative result skips collection and only
			// shows the summary.
			int num = this.GetDataCount();
			bool flag = this.components == null;
			if (flag)
			{
				this.components = new Container();
			}
			// The detail timer joins components, which Dispose later disposes, and it starts
			// before the per-run state below is cleared.
			this.components.Add(this.jdLinkDetailTimer1);
			this.jdLinkDetailTimer1.Start();
			// Per-run state is reset so the summary counts only this run.
			this.collectedItems.Clear();
			this.memoEdit2.Text = "";
			this.memoEdit3.Text = "";
			this.jdLinkException1.Clear();
			bool flag2 = num <= 0;
			if (flag2)
			{
				this.spider.StopFlag = true;
				int id_cfg = JdLinkParse.GetCfgIDByCfgAreaName(ConfigHelper.AreaName);
				this.ShowCollectResult(num, id_cfg);
			}
			else
			{
				if (this.progressBarControl1.Visible)
				{
					this.progressBarControl1.Visible = false;
				}
				this.statusItem.Text = "正在解码及分析";
				bool flag3 = this.keywordCapHandler != null;
				if (flag3)
				{
					// Removed and then added again, so a router left from an earlier run is
					// replaced rather than registered a second time.
					this.sstuiEngine1.RemoveMessageRouter(this.keywordCapHandler);
					this.sstuiEngine1.AddMessageRouter(this.keywordCapHandler);
					this.spider.NotifyCefSharpSetting = new CefSharpSettingHandler(JdLinkBLL.Cap_CefSpiderSetting);
					this.spider.NotifyNodeContext = new NodeContext(this.AddNewItem);
					// spider_addnode is passed for the hand-over step, which fills collectedItems
					// for the summary.
					this.spider.GetNodeContext(this.spider_addnode);
				}
				// Mode 3 builds a link cursor with an empty argument before nodes are collected.
				bool flag5 = this.spider.CURR_COLLECT_MODE == 3;
				if (flag5)
				{
					this.spider.ExceptionCollectCursorObj.ConstructCollectLinkCursor("");
				}
				// After CollectAllNodes returns, the summary uses num from GetDataCount as the
				// record count, not the number of rows added.
				this.spider.CollectAllNodes();
				this.ShowCollectResult(num, JdLinkParse.GetCfgIDByCfgAreaName(ConfigHelper.AreaName));
			}
			// Both outcomes clear the collecting flag.
			this.spider.CURR_COLLECTING = false;
		}

		static SubFormJdLink()
		{
			// The static constructor runs these two calls once, before the first instance is
			// created or any static member is used.
			ExpressionWorkerSerializer.PopMessage();
			ExpressionWorkerSerializer.GetCode();
		}
	}
}
