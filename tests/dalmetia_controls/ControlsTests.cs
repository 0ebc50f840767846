/*
 * Builds each control and dialog of the dalmetia library on the STA thread through Sta, then
 * drives it the way a user would. Pump turns the message loop for timers and self-closing forms.
 * All flattens a control tree so that children can be found by type or text. On raises protected
 * Control events through reflection. Click presses a button by its caption. Each test then checks
 * the callbacks, the events and the state that the control exposes publicly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using Xunit;
using static tests.dalmetia_helpers.Ui;

namespace tests.dalmetia_controls
{
    /// <summary>D1–D11: the library's controls and dialogs, created on an STA thread and driven through their public members.</summary>
    public class ControlsTests
    {
        /// <summary>
        /// Processes window messages in 10 ms steps until the condition holds or the time runs out;
        /// it does not assert, so callers check the condition afterwards.
        /// </summary>
        internal static void Pump(int ms, Func<bool> until)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end && !until()) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Depth-first and recursive: each control comes before its own children, so the whole tree
        /// is searched and not just the top level.
        /// </summary>
        internal static IEnumerable<Control> All(Control root) => root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        /// <summary>
        /// Looks up a protected On… method on Control by name and invokes it, which raises that
        /// event without real mouse or keyboard input.
        /// </summary>
        static void On(Control c, string name, EventArgs e) =>
            typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(c, new object[] { e });

        /// <summary>
        /// Presses the first button anywhere in the tree with that caption; First throws if there
        /// is none, which fails the test.
        /// </summary>
        static void Click(Control root, string text) => All(root).OfType<Button>().First(b => b.Text == text).PerformClick();

        /// <summary>D1: SelectDialog hands the ticked JSON options to its caller; ImportDialog hands back the pasted lines.</summary>
        [Fact]
        public void DialogsHandBackTheirChoices() => Sta(() =>
        {
            List<string> picked = null;
            // Each JSON value gives an option's starting tick, and RefreshPageAction receives the
            // names ticked at confirmation and returns true.
            var sel = new SelectDialog { CrossPageData = new SelectDialog.SCrossPageData { sCaption = "列", JsonData = JObject.Parse("{'名称':true,'价格':false,'库存':true}"), RefreshPageAction = l => { picked = l; return true; } } };
            sel.Show();
            Assert.Equal("列", sel.Text);
            // 价格 is ticked by hand and 还原 then restores the starting ticks, so only 名称 and 库存 are
            // handed on, in JSON order.
            All(sel).OfType<CheckEdit>().First(c => c.Text == "价格").Checked = true;
            Click(sel, "还原");
            Click(sel, "确定");
            Assert.Equal(new[] { "名称", "库存" }, picked);
            // Confirming disposes the dialog itself, so the caller need not close it.
            Assert.True(sel.IsDisposed);

            var imp = new ImportDialog { CrossPageData = new ImportDialog.SCrossPageData { Title = "导入", ContentList = new List<string> { "a" } } };
            string got = null;
            imp.CrossPageData.RefreshPageAction = s => got = s;
            imp.Show();
            var memo = All(imp).OfType<MemoEdit>().Single();
            Assert.Equal("a", memo.Text);
            // The pasted text holds an empty middle line: the callback gets the raw text, while
            // ContentList is split with that empty line dropped.
            memo.Text = "x\r\n\r\ny";
            Click(imp, "确定");
            Assert.Equal("x\r\n\r\ny", got);
            Assert.Equal(new[] { "x", "y" }, imp.CrossPageData.ContentList);
        });

        /// <summary>D1: DisplayDialog closes itself after its seconds.</summary>
        [Fact]
        public void DisplayDialogClosesAfterItsTime() => Sta(() =>
        {
            var d = new DisplayDialog();
            // One second of display; the later 5000 ms pump leaves ample margin for the close.
            Assert.True(d.Setting("保存成功", 1));
            d.Show();
            Assert.Contains(All(d), c => c.Text == "保存成功");
            // The dialog closes on a timer, so the message loop must run for that timer to fire.
            Pump(5000, () => d.IsDisposed);
            Assert.True(d.IsDisposed);
        });

        [Fact]
        public void DialogCaptionsAndFileFilters()
        {
            // The caption joins the mode's verb with the noun: modify mode gives 修改 and read-only
            // mode gives 查看.
            Assert.Equal("修改用户", DialogHelper.GetCaptionTitle(EDialogRunMode.eMofifyMode, "用户"));
            Assert.Equal("查看用户", DialogHelper.GetCaptionTitle(EDialogRunMode.eReadOnlyMode, "用户"));
            // The filter always begins with all files, followed by each requested type in the
            // order given.
            Assert.Equal("所有文件|*.*|EXCEL文件|*.XLSX|纯文本逗号分隔文件|*.CSV",
                IODialogHelper.GetFilterString(IODialogHelper.EFilterType.eFilterXLSX, IODialogHelper.EFilterType.eFilterCSV));
        }

        /// <summary>D2: Next page raises PageChanged with the page index and shows the page, not the row count.</summary>
        [Fact]
        public void PagerPagesThroughRecords() => Sta(() =>
        {
            var p = new Pager();
            // 101 records make three pages, so the default page size lies between 34 and 50 rows.
            p.InitPageInfo(101);
            Assert.Equal(3, p.PageCount);
            int index = -1, exports = 0;
            // The handler reruns InitPageInfo with the total, as a page owner would after loading;
            // the label and button checks read what that rerun shows.
            p.PageChanged += (s, e) => { index = e.PageIndex; p.InitPageInfo(101); };
            p.ExportAll += (s, e) => exports++;
            Click(p, "下一页");
            Assert.Equal(1, index);
            // The label shows the 1-based page, the total record count and page 2 of 3, while
            // PageIndex itself is 0-based.
            Assert.Equal("第2页 (共101条记录，第2/3页)", All(p).OfType<LabelControl>().First().Text);
            Click(p, "末页");
            Assert.Equal(2, index);
            // On the last page the next-page button is disabled, so paging cannot run past the
            // end.
            Assert.False(All(p).First(c => c.Text == "下一页").Enabled);
            Click(p, "导出全部页");
            Assert.Equal(1, exports);
            // At 20 rows a page, 101 records take ceil(101/20) = 6 pages.
            All(p).OfType<ComboBoxEdit>().Single().SelectedIndex = 0; // 20 a page, back to the first
            Assert.Equal(0, index);
            Assert.Equal("第1页 (共101条记录，第1/6页)", All(p).OfType<LabelControl>().First().Text);
        });

        [Fact]
        public void PagerIndexRules() => Sta(() =>
        {
            var p = new Pager { PageSize = 20 };
            p.InitPageInfo(40);
            Assert.Equal(2, p.PageCount);
            // Page indexes run 0 and 1 for two pages, so 2 is out of range and falls back to 0.
            p.CurrentPageIndex = 2;
            Assert.Equal(0, p.CurrentPageIndex);
            p.CurrentPageIndex = 1;
            // At 50 a page the 40 records fit on one page, so InitPageInfo resets index 1 to 0.
            p.PageSize = 50;
            p.InitPageInfo(40);
            Assert.Equal(0, p.CurrentPageIndex);
            // Zero records give zero pages, not one empty page.
            p.InitPageInfo(0);
            Assert.Equal(0, p.PageCount);
        });

        /// <summary>D3: the step strip moves on and back, stopping at both ends.</summary>
        [Fact]
        public void StepViewerStepsForwardAndBack() => Sta(() =>
        {
            var v = new StepViewer { ListDataSource = new List<StepEntity> { new StepEntity(1, "导入", ""), new StepEntity(2, "校验", ""), new StepEntity(3, "完成", "") } };
            // NextStep returns the step it moved to; the first call gives step 1 and the third
            // reaches 3.
            Assert.Equal(1, v.NextStep());
            v.NextStep(); v.NextStep();
            // A fourth call at the last step stays at 3 instead of passing the end.
            Assert.Equal(3, v.NextStep());
            Assert.Equal(2, v.PreStep());
            // Painting into a bitmap runs the drawing code; the test needs only that it does not
            // throw.
            using (var bmp = new Bitmap(v.Width, v.Height)) v.DrawToBitmap(bmp, new Rectangle(Point.Empty, v.Size));
        });

        /// <summary>D4: the date and the time of day come from their own editors.</summary>
        [Fact]
        public void BstDateTimeJoinsDateAndTime() => Sta(() =>
        {
            // The value is split between the date editor and the time editor and joined again on
            // read, so the seconds must survive the trip.
            var d = new BstDateTime { BestDateTime = new DateTime(2024, 5, 6, 7, 8, 9) };
            Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), d.BestDateTime);
            Assert.Equal("2024-05-06 07:08:09", d.ToString());
        });

        /// <summary>D5: button click, Enter and Esc, prompt and decimal mode.</summary>
        [Fact]
        public void EditorsRaiseClickAndClear() => Sta(() =>
        {
            var b = new ButtonEditEx { NullValuePrompt = "请输入" };
            int clicks = 0;
            b.BtnClick += (s, e) => clicks++;
            // The "..." label inside the editor serves as its button, and a click on it must
            // surface as BtnClick.
            On(All(b.ButtonEditControl).OfType<Label>().First(x => x.Text == "..."), "OnClick", EventArgs.Empty);
            Assert.Equal(1, clicks);
            Assert.Equal("请输入", b.NullValuePrompt);
            b.WorkStatus = ButtonEditEx.EWorkStatus.eWorkStatusDisabled;
            // The disabled work status also stops the inner editor from taking focus.
            Assert.False(b.ButtonEditControl.Properties.AllowFocused);
            int leaves = 0, validations = 0;
            b.Leave += (s, e) => leaves++;
            b.Validating += (s, e) => validations++;
            Show(b);
            // Leave and Validating raised on the inner editor must be passed on to the outer
            // control's events exactly once each.
            On(b.ButtonEditControl, "OnLeave", EventArgs.Empty);
            On(b.ButtonEditControl, "OnValidating", new System.ComponentModel.CancelEventArgs());
            Assert.Equal(new[] { 1, 1 }, new[] { leaves, validations });

            var l = new LineEditEx { Text = "abc" };
            int enters = 0;
            l.BtnClick += (s, e) => enters++;
            // Enter (carriage return) raises BtnClick like the button does; Esc, sent next, clears
            // the text.
            On(l.TextEditControl, "OnKeyPress", new KeyPressEventArgs('\r'));
            Assert.Equal(1, enters);
            On(l.TextEditControl, "OnKeyPress", new KeyPressEventArgs('\u001b'));
            Assert.Equal("", l.Text);
        });

        [Fact]
        public void DecimalMaskKeepsItsPlaces() => Sta(() =>
        {
            var b = new ButtonEditEx();
            b.BeUsedAsDecimal(2);
            // Wraps the edit mask in an anchored regex so that whole strings are tested: a sign
            // and two decimals pass, while three decimals fail.
            var re = new System.Text.RegularExpressions.Regex("^(?:" + b.ButtonEditControl.Properties.Mask.EditMask + ")$");
            Assert.True(re.IsMatch("-12.34"));
            Assert.False(re.IsMatch("12.345"));
            var l = new LineEditEx();
            l.BeUsedAsDecimal(2);
            // LineEditEx takes a format-style mask with two fixed places instead of a regex.
            Assert.Equal("#0.00", l.TextEditControl.Properties.Mask.EditMask);
        });

        /// <summary>D6: the captcha shows an image of CharCount characters and a click draws a new code.</summary>
        [Fact]
        public void CheckCodeDrawsAndRenewsItsCode() => Sta(() =>
        {
            var c = new CheckCode { CharCount = 5 };
            var pic = All(c).OfType<PictureEdit>().Single();
            Assert.NotNull(pic.Image);
            // The code holds exactly CharCount characters, using only capitals and the digits 2 to
            // 9.
            Assert.Matches("^[A-Z2-9]{5}$", c.CodeString);
            var seen = new HashSet<string> { c.CodeString };
            // Codes are drawn at random, so the test asks only that four draws are not all the
            // same.
            for (int i = 0; i < 3; i++) { On(pic, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); seen.Add(c.CodeString); }
            Assert.True(seen.Count > 1);
        });

        /// <summary>D7: one checked in the group; grouping again does not stack the handlers.</summary>
        [Fact]
        public void StatusImageGroupKeepsOneChecked() => Sta(() =>
        {
            var img = new Bitmap(8, 8);
            var ctls = Enumerable.Range(0, 3).Select(i => new StatusImageControl { DefaultImage = img, PressedImage = img }).ToArray();
            int calls = 0;
            StatusImageControlGroup.SetSameGroup((s, e) => calls++, ctls);
            // Grouping the same controls a second time must replace the handlers, not add to them:
            // two clicks give two calls, not four.
            StatusImageControlGroup.SetSameGroup((s, e) => calls++, ctls);
            ctls[0].PerformClick();
            ctls[2].PerformClick();
            // Clicking the third control unchecks the first, so only one stays checked.
            Assert.Equal(new[] { false, false, true }, ctls.Select(c => c.Checked));
            Assert.Equal(2, calls);

            var nav = new NavImageControl { DefaultImage = img };
            int navClicks = 0;
            nav.BtnClick += (s, e) => navClicks++;
            // A click on the inner picture is passed on as the control's BtnClick.
            On(nav.PictureEdit, "OnClick", EventArgs.Empty);
            Assert.Equal(1, navClicks);
        });

        /// <summary>D8: the notice board rotates to the next notice after its interval.</summary>
        [Fact]
        public void BoardNewsRotates() => Sta(() =>
        {
            // A 50 ms interval lets the rotation happen well within the 5 s pump.
            var b = new BoardNews { SwitchInterval = 50, BackColor2 = Color.Ivory };
            Show(b); // Mono's timers tick only once the thread has a window
            b.BoardMsgLst = JArray.Parse("[{'id':'1','title':'维护通知'},{'id':'2','title':'新版本'}]");
            // Assigning the list shows the first notice at once, before any tick.
            Assert.Equal("1", b.CurrentBoardId);
            Assert.Contains(All(b), c => c.Text == "维护通知");
            Pump(5000, () => b.CurrentBoardId == "2");
            Assert.Equal("2", b.CurrentBoardId);
            Assert.Equal(Color.Ivory, b.BackColor2);
        });

        /// <summary>D9: the status bar shows version, log, VIP expiry and office address.</summary>
        [Fact]
        public void BottomWidgetShowsItsFields() => Sta(() =>
        {
            var w = new BottomWidget { VersionStr = "2.1.0", VipEndTime = "2025-01-01", OfficeUrl = "http://127.0.0.1/" };
            w.SetLog("采集完成", Color.Red);
            var items = All(w).OfType<StatusStrip>().Single().Items.Cast<ToolStripItem>().ToList();
            // The version gets a Ver： prefix, the log item takes the colour given to SetLog, and
            // the expiry date is shown as given.
            Assert.Contains(items, i => i.Text == "Ver：2.1.0");
            Assert.Contains(items, i => i.Text == "采集完成" && i.ForeColor == Color.Red);
            Assert.Contains(items, i => i.Text == "2025-01-01");
            Assert.Equal("http://127.0.0.1/", w.OfficeUrl);
        });

        /// <summary>D10: option buttons are exclusive; the form builder adds and clears rows; the rounded container draws its border.</summary>
        [Fact]
        public void OptionButtonsFormBuilderAndBorder() => Sta(() =>
        {
            var a = new BrivonorOptionBtn { BtnText = "日" };
            var b = new BrivonorOptionBtn { BtnText = "月" };
            object sender = null;
            b.BtnClick += (s, e) => sender = s;
            a.Checked = true;
            // Clicking b's label raises BtnClick with b itself as the sender and checks b.
            On(b.lbl, "OnClick", EventArgs.Empty);
            Assert.Same(b, sender);
            Assert.True(b.Checked);
            // The test expects a to be unchecked by b's click even though no group is set up here.
            Assert.False(a.Checked);
            // A checked button takes the Primary style colour until SelectedStyle changes it;
            // after Success, a press and release show the Success colour.
            Assert.Equal(BrivonorPublicConst.GetStyleColor(BrivonorBtnStyleEnum.Primary), b.BackColor);
            b.SelectedStyle = BrivonorBtnStyleEnum.Success;
            On(b.lbl, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            On(b.lbl, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Assert.Equal(BrivonorPublicConst.GetStyleColor(BrivonorBtnStyleEnum.Success), b.BackColor);
            // Mouse movement shows the hover colour and leaving restores another colour.
            On(a.lbl, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0));
            Assert.Equal(a.HoverColor, a.BackColor);
            On(a.lbl, "OnMouseLeave", EventArgs.Empty);
            Assert.NotEqual(a.HoverColor, a.BackColor);

            var t = new BrivonorTableLayoutControl();
            t.AddCategory("基本");
            t.AddContent("名称", new TextEdit());
            t.AddHLine();
            // A category, a labelled content row and a line take one table row each, giving 3.
            Assert.Equal(3, t.xTableLayoutPanel.RowCount);
            t.ClearControls();
            Assert.Empty(t.xTableLayoutPanel.Controls.Cast<Control>());

            // With the border on, a pixel on the left edge must be the border colour and the
            // centre the background colour.
            var box = new BstControlBase { Size = new Size(40, 30), IsShowBorder = true, BorderColor = Color.Red, BackColor = Color.White };
            using (var bmp = new Bitmap(40, 30))
            {
                box.DrawToBitmap(bmp, new Rectangle(0, 0, 40, 30));
                Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(0, 15).ToArgb());
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(20, 15).ToArgb());
            }
        });

        /// <summary>D11: the Chinese localizers are installed; the tab strip hides and shows again.</summary>
        [Fact]
        public void LocalizersAndTabSetting() => Sta(() =>
        {
            // Installs the Chinese localizers, after which the editors' OK text reads 确定.
            Assert.True(LocalizerEx.Init());
            SkinHelperEx.SkinSetting();
            // SkinSetting must switch the default look to the Lilian skin.
            Assert.Equal("Lilian", DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName);
            Assert.Equal("确定", DevExpress.XtraEditors.Controls.Localizer.Active.GetLocalizedString(DevExpress.XtraEditors.Controls.StringId.OK));
            var tc = new TabControl();
            TabControlSetting.HidTabOption(tc);
            // Hiding the tabs shrinks the item height to 1 pixel; showing them again restores the
            // normal appearance and a real height.
            Assert.Equal(1, tc.ItemSize.Height);
            TabControlSetting.ShowTabOption(tc);
            Assert.Equal(TabAppearance.Normal, tc.Appearance);
            Assert.NotEqual(1, tc.ItemSize.Height);
        });
    }
}
