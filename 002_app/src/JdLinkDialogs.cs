/*
 * Builds the dialogs that show collected rows as a grid, a tree or a transposed table, plus the
 * keyword input dialog and the spec-field list. Every view reads the shared Fields table of
 * property names and captions and fetches each value by reflection through Value. A row added to
 * Fields therefore appears in all views, and it must name a public JdLinkModel property.
 */
using DataCollect.Models;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace app
{
    /// <summary>行详情：列表</summary>
    public class JdLink_ItemDetail_List : XtraForm
    {
        /// <summary>详情显示的字段及其标题</summary>
        public static readonly string[,] Fields =
        {
            { "nId", "编号" }, { "title", "标题" }, { "product_id", "产品Id" }, { "product_url", "产品链接" }, { "detail_url", "详情链接" },
            { "price_sale", "到手价" }, { "shop_name", "店铺名" }, { "sCommentCount", "评论数" }, { "sIcons", "图标项" }, { "sInsertTime", "采集时间" },
            { "supply_method", "供货方式" }, { "after_sale", "售后服务" }, { "file_size", "容量" }, { "screen_resolution", "屏幕分辨率" },
            { "standard_resolution", "标准分辨率" }, { "custom_resolution", "自定义分辨率" }, { "memory_capacity", "运行内存" },
            { "storage_capacity", "硬盘容量" }, { "company_name", "服务商" }, { "appearance_service", "外观服务" },
        };

        /// <summary>
        /// GetProperty returns null for a name that is not a public property, and the call then
        /// throws NullReferenceException. A null property value becomes an empty string.
        /// </summary>
        public static string Value(JdLinkModel m, string field) => Convert.ToString(typeof(JdLinkModel).GetProperty(field).GetValue(m));

        protected readonly List<JdLinkModel> Items;

        /// <summary>
        /// Chains to the protected constructor first, so Items is set before the grid binds to it.
        /// </summary>
        public JdLink_ItemDetail_List(List<JdLinkModel> items) : this(items, "详情列表")
        {
            var view = new GridView();
            var grid = new GridControl { Dock = DockStyle.Fill, MainView = view };
            // Column order follows the rows of Fields.
            for (int i = 0; i < Fields.GetLength(0); i++)
                view.Columns.Add(new GridColumn { FieldName = Fields[i, 0], Caption = Fields[i, 1], Visible = true, VisibleIndex = i });
            grid.DataSource = Items;
            Controls.Add(grid);
        }

        /// <summary>
        /// Null items become an empty list. The title gets the item count in full-width
        /// parentheses, e.g. 3 items give "详情列表（3）".
        /// </summary>
        protected JdLink_ItemDetail_List(List<JdLinkModel> items, string text)
        {
            Items = items ?? new List<JdLinkModel>();
            Text = text + "（" + Items.Count + "）";
            ClientSize = new System.Drawing.Size(800, 500);
        }
    }

    /// <summary>行详情：树（每行一个节点，字段为子节点）</summary>
    public class JdLink_ItemDetail_Tree : JdLink_ItemDetail_List
    {
        public TreeList Tree { get; } = new TreeList { Dock = DockStyle.Fill };

        public JdLink_ItemDetail_Tree(List<JdLinkModel> items) : base(items, "详情树")
        {
            Tree.Columns.Add(new TreeListColumn { FieldName = "field", Caption = "字段", Visible = true, VisibleIndex = 0 });
            Tree.Columns.Add(new TreeListColumn { FieldName = "value", Caption = "值", Visible = true, VisibleIndex = 1 });
            foreach (var m in Items)
            {
                // The parent node holds nId and title in its two columns, so the field loop starts
                // at index 2 to skip them.
                var node = Tree.AppendNode(new object[] { m.nId, m.title }, null);
                for (int i = 2; i < Fields.GetLength(0); i++)
                    Tree.AppendNode(new object[] { Fields[i, 1], Value(m, Fields[i, 0]) }, node);
            }
            Controls.Add(Tree);
        }
    }

    /// <summary>行详情：按列（每个字段一行，每条记录一列）</summary>
    public class JdLink_ItemDetail_Col : JdLink_ItemDetail_List
    {
        public DataTable Table { get; } = new DataTable();

        public JdLink_ItemDetail_Col(List<JdLinkModel> items) : base(items, "详情列")
        {
            Table.Columns.Add("字段");
            // Each record gets one column named by its nId, so two records with the same nId make
            // Columns.Add throw DuplicateNameException.
            foreach (var m in Items) Table.Columns.Add(m.nId.ToString());
            // Starts at 1 because nId already serves as the column headers. For example, with two
            // records the title row holds the caption and then both titles.
            for (int i = 1; i < Fields.GetLength(0); i++)
                Table.Rows.Add(new object[] { Fields[i, 1] }.Concat(Items.Select(m => Value(m, Fields[i, 0]))).ToArray());
            Controls.Add(new GridControl { Dock = DockStyle.Fill, MainView = new GridView(), DataSource = Table });
        }
    }

    /// <summary>关键词对话框：确定后记下设置，关键词以逗号或换行分隔</summary>
    public class SubFormJdLinkKey : FrmImportKeywordInput
    {
        /// <summary>
        /// Static, so the last confirmed settings are shared by every instance.
        /// </summary>
        public static JObject ParamJsn;
        public static string[] Keywords = new string[0];

        public SubFormJdLinkKey()
        {
            CrossPageData = new SCrossPageData
            {
                actParamJsn = (obj, text) =>
                {
                    ParamJsn = obj;
                    // Splits on commas and line breaks and drops blanks, e.g. "a, b\r\nc,," gives
                    // a, b, c. A missing keyword key gives an empty array.
                    Keywords = ((string)obj[JdLinkSpider_ConfNameSpace.sKeyword] ?? "").Split(new[] { ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(k => k.Trim()).Where(k => k != "").ToArray();
                    // Setting DialogResult closes the dialog when it is shown modally.
                    DialogResult = DialogResult.OK;
                }
            };
        }
    }

    /// <summary>规格列表：可检查的规格字段</summary>
    public class SubFormJdLinkSpec_List : XtraForm
    {
        public ListBox List { get; } = new ListBox { Dock = DockStyle.Fill };

        public SubFormJdLinkSpec_List()
        {
            Text = "规格列表";
            // Index 10 is supply_method, so only the spec fields from there on are listed. Each is
            // shown as its caption followed by its field name.
            for (int i = 10; i < JdLink_ItemDetail_List.Fields.GetLength(0); i++)
                List.Items.Add(JdLink_ItemDetail_List.Fields[i, 1] + "（" + JdLink_ItemDetail_List.Fields[i, 0] + "）");
            Controls.Add(List);
        }
    }
}
