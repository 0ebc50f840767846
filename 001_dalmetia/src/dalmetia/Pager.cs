/*
 * Drives a paging bar from a record count, a page size and a 0-based current page index, with the
 * page count derived by rounding up their quotient. The navigation buttons, the page-number box
 * and the page-size list each move and bound the index, then update the page label and box and
 * raise PageChanged. The control loads no data itself, so subscribers must fetch the page. When a
 * PagerInfo is attached, its PageIndex and PageSize are kept in step, and its RecordCount is read
 * again on refresh when its listData is set. The export buttons only raise ExportCurrent or
 * ExportAll.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

using ixnotia;

namespace dalmetia
{
    public class Pager : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// 页面改变事件
        /// </summary>
        [Description("页面改变事件")]
        [Category("自定义")]
        public event PageChangedEventHandler PageChanged;

        /// <summary>
        /// 导出当前页事件
        /// </summary>
        [Description("导出当前页事件")]
        [Category("自定义")]
        public event ExportCurrentEventHandler ExportCurrent;

        /// <summary>
        /// 导出全部页事件
        /// </summary>
        [Description("导出全部页事件")]
        [Category("自定义")]
        public event ExportAllEventHandler ExportAll;

        /// <summary>
        /// Matches the combo's initial "50"; a value of 0 or less makes PageCount 0.
        /// </summary>
        private int pageSize = 50;
        private int recordCount;
        /// <summary>
        /// Cache only: rewritten on every PageCount read.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// 0-based; the CurrentPageIndex setter keeps it within 0..PageCount-1, or at 0 when there
        /// are no pages.
        /// </summary>
        private int currentPageIndex;
        private bool showExportButton = true;
        private DevExpress.XtraEditors.LabelControl lblPageSize;
        private DevExpress.XtraEditors.TextEdit txtPageNo;
        private DevExpress.XtraEditors.SimpleButton btnExportCurrent;
        private DevExpress.XtraEditors.SimpleButton btnExportAll;
        private DevExpress.XtraEditors.SimpleButton btnFirst;
        private DevExpress.XtraEditors.SimpleButton btnPrev;
        private DevExpress.XtraEditors.SimpleButton btnNext;
        private DevExpress.XtraEditors.SimpleButton btnLast;
        private DevExpress.XtraEditors.ComboBoxEdit cboPageSize;
        private DevExpress.XtraEditors.LabelControl lblPageInfo;
        /// <summary>
        /// Shared paging state, assigned only in TreeList_SearchResultEvent and read by RefreshPage
        /// and the page-size handler.
        /// </summary>
        private PagerInfo pagerInfo;
        private System.ComponentModel.Container components = null;

        public PagerInfo PagerInfo
        {
            get
            {
                return pagerInfo;
            }
        }

        private void TreeList_SearchResultEvent(PagerInfo i)
        {
            // A null result is ignored and the current PagerInfo is kept.
            if (i == null) return;
            pagerInfo = i;
            pagerInfo.PageIndex = 0;
            CurrentPageIndex = 0;
            // Starts the new result on its first page and announces it through PageChanged.
            RefreshPage();
        }

        public Pager()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected virtual void OnPageChanged(EventArgs e)
        {
            // Handlers receive the current page index (0-based).
            if (PageChanged != null)
                PageChanged(this, new PageChangedEventArgs(CurrentPageIndex));
        }


        #region 属性
        /// <summary>
        /// 是否显示导出按钮。
        /// </summary>
        [Category("自定义")]
        [Description("是否显示导出按钮。")]
        [DefaultValue(true)]
        public bool ShowExportButton
        {
            get
            {
                return showExportButton;
            }
            set
            {
                showExportButton = value;
                if (value == false)
                {
                    btnExportCurrent.Visible = false;
                    btnExportAll.Visible = false;
                }
                else
                {
                    btnExportCurrent.Visible = true;
                    btnExportAll.Visible = true;
                }
            }
        }


        /// <summary>
        /// 设置或获取一页中显示的记录数目
        /// </summary>
        [Category("自定义")]
        [Description("设置或获取一页中显示的记录数目")]
        [DefaultValue(50)]
        public int PageSize
        {
            get
            {
                return pageSize;
            }
            set
            {
                pageSize = value;
                // Only echoes the value into the combo; the index and the button states are not
                // recalculated until InitPageInfo or a refresh.
                cboPageSize.Text = value.ToString();
            }
        }


        /// <summary>
        /// 获取记录总页数
        /// </summary>
        [Category("自定义")]
        [Description("获取记录总页数")]
        [DefaultValue(0)]
        public int PageCount
        {
            get
            {
                if (RecordCount > 0 && PageSize > 0)
                {
                    // Decimal division then Ceiling rounds a partial last page up: 120 records at
                    // 50 per page give 2.4, so 3 pages.
                    pageCount = (int)Math.Ceiling((decimal)RecordCount / PageSize);
                }
                else
                {
                    pageCount = 0;
                }
                return pageCount;
            }
        }


        /// <summary>
        /// 设置或获取记录总数
        /// </summary>
        [Description("设置或获取记录总数")]
        [Category("自定义")]
        public int RecordCount
        {
            get
            {
                return recordCount;
            }
            set
            {
                // Plain store; PageCount follows at once, but the button states wait for
                // InitPageInfo.
                recordCount = value;
            }
        }

        /// <summary>
        /// 当前的页面索引, 开始为0
        /// </summary>
        [Browsable(false)]
        [Category("自定义")]
        [Description("当前的页面索引, 开始为0")]
        [DefaultValue(0)]
        public int CurrentPageIndex
        {
            get
            {
                return currentPageIndex;
            }
            set
            {
                // Out-of-range values become 0 rather than being brought to the nearest bound;
                // with no pages every value gives 0.
                var isValid = value >= 0 && value < PageCount;
                currentPageIndex = isValid ? value : 0;
            }
        }
        #endregion


        /// <summary>
        /// 初始化翻页信息
        /// </summary>
        /// <param name="indexOf_reference">记录总数</param>
        public void InitPageInfo(int indexOf_reference)
        {
            // A negative count or a non-positive page size leaves RecordCount unchanged, but the
            // index check and the button states below still run.
            if (indexOf_reference >= 0 && PageSize > 0)
            {
                RecordCount = indexOf_reference;

                cboPageSize.Text = PageSize.ToString();

            }

            if (CurrentPageIndex >= PageCount)
            {
                CurrentPageIndex = 0;
            }

            // First and Prev need a page before the current one, Next and Last a page after it. At
            // index 0 of 3 pages only Next and Last are enabled, and with 0 or 1 pages all four
            // are disabled.
            btnFirst.Enabled = btnPrev.Enabled = CurrentPageIndex > 0;
            btnNext.Enabled = btnLast.Enabled = CurrentPageIndex < PageCount - 1;

        }

        /// <summary>
        /// 刷新页面
        /// </summary>
        private void RefreshPage()
        {
            // RecordCount is taken from PagerInfo only when it carries list data; otherwise the
            // count given earlier to InitPageInfo stays.
            if (pagerInfo != null && pagerInfo.listData != null)
            {
                this.InitPageInfo(pagerInfo.RecordCount);
            }
            if (pagerInfo != null)
            {
                // Keeps PagerInfo.PageIndex equal to the index announced below.
                pagerInfo.PageIndex = CurrentPageIndex;
            }
            // RefreshData takes a 1-based page, hence the + 1.
            RefreshData(CurrentPageIndex + 1);
            OnPageChanged(EventArgs.Empty);
        }

        /// <summary>
        /// 刷新数据显示
        /// </summary>
        /// <param name="firstLow">指定刷新后的页面序号. 从1开始</param>
        public void RefreshData(int firstLow)
        {
            // Pages outside 1..PageCount, including every page when there are no records, leave
            // the label and the box as they were.
            if (firstLow < 1 || firstLow > PageCount)
            {
                return;
            }
            // The label shows the page number, the record total and page/total; page 2 of 120
            // records at 50 per page reads as 2, 120, 2/3.
            lblPageInfo.Text = String.Format("第{0}页 (共{1}条记录，第{2}/{3}页)",
                firstLow,
                RecordCount,
                firstLow,
                PageCount
                );
            txtPageNo.Text = firstLow.ToString();
        }

        /// <summary>
        /// "首页"按钮的事件处理函数
        /// </summary>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            CurrentPageIndex = NameSpaceEx.FirstPageId;
            RefreshPage();
        }

        /// <summary>
        /// "向下翻页"按钮的事件处理函数
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            var next = CurrentPageIndex + 1;
            // At index 2 of 3 pages, next would be 3, which the setter would reset to 0, so it is
            // held at 2.
            CurrentPageIndex = next >= PageCount ? PageCount - 1 : next;
            RefreshPage();
        }

        /// <summary>
        /// "向上翻页"按钮的事件处理函数
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            var prev = CurrentPageIndex - 1;
            // Stays on the first page at the start.
            CurrentPageIndex = prev < 0 ? 0 : prev;
            RefreshPage();
        }

        /// <summary>
        /// "末页"按钮的事件处理函数
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            // With no pages the index stays 0.
            CurrentPageIndex = (PageCount <= 0) ? 0 : PageCount - 1;
            RefreshPage();
        }

        /// <summary>
        /// 导出当前页
        /// </summary>
        private void btnExportCurrent_Click(object sender, EventArgs e)
        {
            if (ExportCurrent != null)
            {
                ExportCurrent(this, new EventArgs());
            }
        }

        /// <summary>
        /// 按回车键时根据框中输入的值来跳转到相应的页
        /// </summary>
        private void txtPageNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            int page;
            // Accepts only whole numbers from 1 to PageCount; "4" with 3 pages, or text that is
            // not a number, puts the current 1-based page back in the box instead.
            if (int.TryParse(txtPageNo.Text, out page) && page > 0 && page <= PageCount)
            {
                CurrentPageIndex = page - 1;
                RefreshPage();
            }
            else
            {
                txtPageNo.Text = (CurrentPageIndex + 1).ToString();
            }
        }

        /// <summary>
        /// 每页记录数改变时的事件处理函数
        /// </summary>
        private void cboPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboPageSize.Text == "")
                return;
            int size;
            // Sizes that are not numbers, or are 0 or less, are ignored and the old size stays in
            // force.
            if (!int.TryParse(cboPageSize.Text, out size) || size <= 0)
                return;
            // Assigns the field directly; the PageSize setter would also write the combo's text.
            pageSize = size;
            if (pagerInfo != null)
            {
                pagerInfo.PageSize = size;
                pagerInfo.PageIndex = 0;
            }
            // Restarts at the first page because the old index may exceed the new page count.
            CurrentPageIndex = 0;
            // Recomputes the page count and button states for the new size from the existing
            // RecordCount; unlike RefreshPage, this does not read PagerInfo's count.
            InitPageInfo(RecordCount);
            RefreshData(CurrentPageIndex + 1);

            if (PageChanged != null)
            {
                // Raised directly rather than through RefreshPage, always with index 0.
                PageChanged(this, new PageChangedEventArgs(CurrentPageIndex));
            }
        }

        /// <summary>
        /// 导出所有页
        /// </summary>
        private void btnExportAll_Click(object sender, EventArgs e)
        {
            if (ExportAll != null)
            {
                ExportAll(this, new EventArgs());
            }
        }

        /// <summary>
        /// Lays the bar out left to right. The combo offers 20, 50, 100 and 200 with typing
        /// disabled, so sizes come only from that list, and it starts at "50" to match pageSize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPageInfo = new DevExpress.XtraEditors.LabelControl();
            this.btnFirst = new DevExpress.XtraEditors.SimpleButton();
            this.btnPrev = new DevExpress.XtraEditors.SimpleButton();
            this.txtPageNo = new DevExpress.XtraEditors.TextEdit();
            this.btnNext = new DevExpress.XtraEditors.SimpleButton();
            this.btnLast = new DevExpress.XtraEditors.SimpleButton();
            this.lblPageSize = new DevExpress.XtraEditors.LabelControl();
            this.cboPageSize = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnExportCurrent = new DevExpress.XtraEditors.SimpleButton();
            this.btnExportAll = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.Location = new Point(6, 7);
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.Size = new Size(180, 14);
            this.lblPageInfo.TabIndex = 0;
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new Point(200, 3);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new Size(50, 22);
            this.btnFirst.TabIndex = 1;
            this.btnFirst.Text = "首页";
            this.btnFirst.Click += new EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new Point(254, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(60, 22);
            this.btnPrev.TabIndex = 2;
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // txtPageNo
            // 
            this.txtPageNo.Location = new Point(318, 4);
            this.txtPageNo.Name = "txtPageNo";
            this.txtPageNo.Size = new Size(40, 20);
            this.txtPageNo.TabIndex = 3;
            this.txtPageNo.KeyDown += new KeyEventHandler(this.txtPageNo_KeyDown);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(362, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(60, 22);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new Point(426, 3);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new Size(50, 22);
            this.btnLast.TabIndex = 5;
            this.btnLast.Text = "末页";
            this.btnLast.Click += new EventHandler(this.btnLast_Click);
            // 
            // lblPageSize
            // 
            this.lblPageSize.Location = new Point(486, 7);
            this.lblPageSize.Name = "lblPageSize";
            this.lblPageSize.Size = new Size(24, 14);
            this.lblPageSize.TabIndex = 6;
            this.lblPageSize.Text = "每页";
            // 
            // cboPageSize
            // 
            this.cboPageSize.Location = new Point(514, 4);
            this.cboPageSize.Name = "cboPageSize";
            this.cboPageSize.Properties.Items.AddRange(new object[] { "20", "50", "100", "200" });
            this.cboPageSize.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboPageSize.Size = new Size(60, 20);
            this.cboPageSize.TabIndex = 7;
            this.cboPageSize.Text = "50";
            this.cboPageSize.SelectedIndexChanged += new EventHandler(this.cboPageSize_SelectedIndexChanged);
            // 
            // btnExportCurrent
            // 
            this.btnExportCurrent.Location = new Point(584, 3);
            this.btnExportCurrent.Name = "btnExportCurrent";
            this.btnExportCurrent.Size = new Size(80, 22);
            this.btnExportCurrent.TabIndex = 8;
            this.btnExportCurrent.Text = "导出当前页";
            this.btnExportCurrent.Click += new EventHandler(this.btnExportCurrent_Click);
            // 
            // btnExportAll
            // 
            this.btnExportAll.Location = new Point(668, 3);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new Size(80, 22);
            this.btnExportAll.TabIndex = 9;
            this.btnExportAll.Text = "导出全部页";
            this.btnExportAll.Click += new EventHandler(this.btnExportAll_Click);
            // 
            // Pager
            // 
            this.Controls.Add(this.lblPageInfo);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.txtPageNo);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.lblPageSize);
            this.Controls.Add(this.cboPageSize);
            this.Controls.Add(this.btnExportCurrent);
            this.Controls.Add(this.btnExportAll);
            this.Name = "Pager";
            this.Size = new Size(760, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds the index btnFirst jumps to.
        /// </summary>
        public class NameSpaceEx
        {
            public const int FirstPageId = 0;
        }
    }
}
