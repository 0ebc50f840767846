/*
 * Demo window for the dalmetia controls. Main sets up localisation and skin, builds sample
 * instances of the controls, and routes their events to a logger that writes into the
 * BottomWidget. It also adds one button per entry of the open dictionary, each showing a dialog or
 * file picker. The first command-line argument, when it is a key of that dictionary, runs that
 * entry once the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using dalmetia;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;

namespace dalmetia.example
{
    /// <summary>
    /// A window holding the library's controls; its buttons open the library's dialogs.
    /// Argument select|import|display|image opens that dialog once the window is shown.
    /// </summary>
    static class Program
    {
        static Image Dot(Color c, int size = 32)
        {
            var bmp = new Bitmap(size, size);
            // The circle is inset 2 px on each side, so a size of 32 draws a 28-px circle at
            // (2,2).
            using (var g = Graphics.FromImage(bmp)) using (var b = new SolidBrush(c)) g.FillEllipse(b, 2, 2, size - 4, size - 4);
            return bmp;
        }

        /// <summary>
        /// WinForms dialogs such as file and folder pickers need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            LocalizerEx.Init();
            SkinHelperEx.SkinSetting();
            var form = new XtraForm { Text = DialogHelper.GetCaptionTitle(EDialogRunMode.eReadOnlyMode, "dalmetia 控件"), ClientSize = new Size(960, 640) };
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            var bottom = new BottomWidget { Dock = DockStyle.Bottom, VersionStr = "1.0.0", VipEndTime = "2099-12-31", OfficeUrl = "http://127.0.0.1/" };
            // Every handler below reports through this, in dark green on the bottom bar.
            var log = new Action<string>(s => bottom.SetLog(s, Color.DarkGreen));

            var pager = new Pager { Width = 760 };
            pager.InitPageInfo(123);
            pager.RefreshData(1);
            // Only direct SimpleButton children of the pager are resized to 24 px.
            foreach (Control c in pager.Controls) if (c is SimpleButton) c.Height = 24;
            // Each page change re-initialises the pager with 123 and logs PageIndex + 1, so index
            // 0 shows 第1页.
            pager.PageChanged += (s, e) => { pager.InitPageInfo(123); log("第" + (e.PageIndex + 1) + "页"); };
            pager.ExportCurrent += (s, e) => log("导出当前页");
            pager.ExportAll += (s, e) => log("导出全部页");

            // Four steps; the 下一步 and 上一步 buttons move forward and back through them.
            var steps = new StepViewer { Width = 420, ListDataSource = new List<StepEntity> { new StepEntity(1, "选择文件", "xlsx"), new StepEntity(2, "校验", ""), new StepEntity(3, "导入", ""), new StepEntity(4, "完成", "") } };
            var next = new SimpleButton { Text = "下一步" };
            next.Click += (s, e) => steps.NextStep();
            var prev = new SimpleButton { Text = "上一步" };
            prev.Click += (s, e) => steps.PreStep();

            var date = new BstDateTime { BestDateTime = DateTime.Now };
            var btnEdit = new ButtonEditEx { Width = 200, NullValuePrompt = "输入金额后点按钮", LineColor = Color.SteelBlue };
            btnEdit.BeUsedAsDecimal(2);
            btnEdit.BtnClick += (s, e) => log("按钮编辑框: " + btnEdit.Text + "  日期: " + date.ToString());
            var line = new LineEditEx { Width = 200, NullValuePrompt = "回车提交, Esc 清空", LineColor = Color.Gray };
            line.BtnClick += (s, e) => log("单行编辑框: " + line.Text);
            var code = new CheckCode { Size = new Size(100, 34), CharCount = 4 };

            var nav = new NavImageControl { Size = new Size(48, 48), DefaultImage = Dot(Color.SteelBlue, 48), HoveredImage = Dot(Color.Orange, 48) };
            nav.BtnClick += (s, e) => log("首页");
            var status = new StatusImageControl[3];
            for (int i = 0; i < 3; i++)
                status[i] = new StatusImageControl { Size = new Size(32, 32), DefaultImage = Dot(Color.Silver), HoveredImage = Dot(Color.Gold), PressedImage = Dot(Color.SeaGreen) };
            // One handler is shared by the three controls and finds the sender's position with
            // Array.IndexOf. The second control logs 选中状态 2.
            StatusImageControlGroup.SetSameGroup((s, e) => log("选中状态 " + (Array.IndexOf(status, s) + 1)), status);

            var news = new BoardNews { Width = 300, BackColor2 = Color.LightYellow, SwitchInterval = 3000 };
            news.BtnClick += (s, e) => log("公告 " + news.CurrentBoardId);

            var opt1 = new BrivonorOptionBtn { BtnText = "按日", BtnForeColor = Color.Black, Width = 80 };
            var opt2 = new BrivonorOptionBtn { BtnText = "按月", BtnForeColor = Color.Black, Width = 80 };
            opt1.BtnClick += (s, e) => log("按日");
            opt2.BtnClick += (s, e) => log("按月");
            // The first option starts checked.
            opt1.Checked = true;

            var table = new BrivonorTableLayoutControl { Size = new Size(300, 150), IsDebug = false };
            table.AddCategory("基本信息");
            table.AddContent("名称", new TextEdit());
            table.AddHLine();
            table.AddContent("数量", new SpinEdit());
            var box = new BstControlBase { Size = new Size(120, 60), IsShowBorder = true, IsRadius = true, RadiusSize = 16, BorderColor = Color.SteelBlue, FillColor = Color.AliceBlue, BorderWidth = 2 };
            var vline = new VLine { Height = 60, Offset = 5, ForeColor = Color.Gray };

            var dialogs = new FlowLayoutPanel { AutoSize = true, Width = 900 };
            // The keys double as button captions and as the values accepted in args[0].
            var open = new Dictionary<string, Action>
            {
                ["select"] = () => new SelectDialog { CrossPageData = new SelectDialog.SCrossPageData { sCaption = "选择显示的列", JsonData = JObject.Parse("{'名称':true,'价格':true,'库存':false,'店铺':false}"), RefreshPageAction = l => { log("选中: " + string.Join(",", l)); return true; } } }.ShowDialog(form),
                ["import"] = () => { var d = new ImportDialog { CrossPageData = new ImportDialog.SCrossPageData { Title = "导入链接", SubTitle = "每行一个链接", PromptText = "在此粘贴" } }; if (d.ShowDialog(form) == DialogResult.OK) log("导入 " + d.CrossPageData.ContentList.Count + " 行"); },
                ["display"] = () => { var d = new DisplayDialog(); d.Setting("保存成功", 2); d.SetFontSize(14); d.Show(form); },
                ["image"] = () => new ImageDialog { Title = "图片",  ImageObj = Dot(Color.SteelBlue, 400), ImageName = "dot" }.ShowDialog(form),
                ["folder"] = () => { if (IODialogHelper.OpenFolderDialog(out var dir)) log(dir); },
                ["excel"] = () => { var r = new OpenFileDialog().OpenOneExcel(); if (r.flag) log(r.fileName); },
                ["save"] = () => { if (IODialogHelper.OpenSaveExcelDialog(out var f, new IODialogHelper.SaveFileDialogInfo { DialogTitle = "保存", Filter = IODialogHelper.GetFilterString(IODialogHelper.EFilterType.eFilterXLSX), DefaultFileName = "out.xlsx" })) log(f); },
            };
            foreach (var kv in open)
            {
                var b = new SimpleButton { Text = kv.Key, Width = 80 };
                var act = kv.Value;
                // Each button runs the action of its own dictionary entry.
                b.Click += (s, e) => act();
                dialogs.Controls.Add(b);
            }

            // The order added here is the left-to-right order in the flow panel.
            flow.Controls.AddRange(new Control[] { dialogs, pager, steps, prev, next, date, btnEdit, line, code, nav });
            flow.Controls.AddRange(status);
            flow.Controls.AddRange(new Control[] { news, opt1, opt2, table, box, vline });
            form.Controls.Add(flow);
            // flow is added before bottom, so the Bottom-docked bar is laid out first and the Fill
            // panel takes the space left over.
            form.Controls.Add(bottom);
            form.Shown += (s, e) =>
            {
                // The notice list is assigned only once the form is shown.
                news.BoardMsgLst = JArray.Parse("[{'id':'1','title':'系统将于今晚维护'},{'id':'2','title':'新版本 1.0.1 已发布'}]");
                // BeginInvoke queues the chosen entry to run after Shown returns, so a modal
                // dialog opens over the visible form.
                if (args.Length > 0 && open.ContainsKey(args[0])) form.BeginInvoke(open[args[0]]);
            };
            Application.Run(form);
        }
    }
}
