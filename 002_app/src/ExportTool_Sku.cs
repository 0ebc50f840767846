/*
 * Exports the stored SKU table to an xlsx spreadsheet, limited to the fields the caption JSON
 * marks with ".Data" entries. ExportSaveAsync builds the field list from CrossPageData.jsnCaptions
 * and shows a busy message. It then awaits ComputeSerializer, which runs on a worker thread and
 * fills a copy of a template workbook. CrossPageData must be set before exporting, and the busy
 * message is hidden whether or not saving succeeds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using alvonor.Helpers;
using bstcs.Util;
using bstcs.Exceptions;
using bstlib.Helpers;
using DataCollect.Helper;
using DataCollect.CCL;
using System.Runtime.CompilerServices;
using bstlib;

namespace app
{
    public partial class ExportTool_Sku
    {
        private JdSkuBLL skuBll;

        public SCrossPageData CrossPageData { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public async Task ExportSaveAsync(string res, string token = ".xlsx")
        {
            string strExtName = token;
            string strShowFieldList = "";
            foreach (string key in this.CrossPageData.jsnCaptions.Properties().Select(p => p.Name))
            {
                // Every ".Data" entry is forced visible and its field name collected. For example,
                // "Price.Data" appends "Price;", and LastIndexOf turns "A.Data.Data" into
                // "A.Data".
                if (key.EndsWith(".Data"))
                {
                    JObject jsn = this.CrossPageData.jsnCaptions[key] as JObject;
                    jsn["Visible"] = true;
                    strShowFieldList += key.Substring(0, key.LastIndexOf(".Data")) + ";";
                }
            }
            // With no ".Data" keys the export stops here, before the busy message is shown.
            if (strShowFieldList.Length == 0)
              throw new AlertException("没有选择任何可显示字段");
            // RemoveEmptyEntries drops the empty piece left after the trailing ';'.
            List<string> showFieldList = strShowFieldList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            bstlib.AppSole._SoleCode.Show("正在保存文件...");
            try
            {
                await ComputeSerializer(res, showFieldList, this.CrossPageData.jsnCaptions, strExtName);
            }
            finally
            {
                bstlib.AppSole._SoleCode.Hide();
            }
            // Reached only when saving did not throw.
            LogHelper.AddLog("保存文件完成");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExportTool_Sku()
        {
            skuBll = new JdSkuBLL();
        }

        /// <summary>
        /// 把选中的、表中存有的SKU字段写入 strSaveFile：第一行是各字段 ".Data" 项的 Caption，其下是数据
        /// </summary>
        private Task ComputeSerializer(string strSaveFile, List<string> showFieldList, JObject jsnCaptions, string strExtName)
        {
            return Task.Run(() =>
            {
                DataTable stored = skuBll.Select(null, 999999, 10000, alvonor.EDataQueryType.Normal);
                // Removes fields the table lacks from the caller's list, so indexes in the list
                // match the columns of dt.
                showFieldList.RemoveAll(field => !stored.Columns.Contains(field));
                // The projected table keeps all rows, with columns in showFieldList order.
                DataTable dt = stored.DefaultView.ToTable(false, showFieldList.ToArray());
                using (var workbook = new DevExpress.Spreadsheet.Workbook())
                {
                    workbook.LoadDocument(AppDomain.CurrentDomain.BaseDirectory + @"\dat\单据cell.xlsx");
                    var worksheet = workbook.Worksheets[0];
                    for (int idx = 0; idx < showFieldList.Count; idx++)
                        worksheet.Rows[0][idx].SetValue(jsnCaptions[showFieldList[idx] + ".Data"]["Caption"]?.Value<string>() ?? showFieldList[idx]);
                    // Data is imported without a header row, starting at row 1, column 0, directly
                    // under the captions.
                    worksheet.Import(dt, false, 1, 0);
                    // The workbook is always saved as Xlsx, whatever extension was passed in.
                    workbook.SaveDocument(strSaveFile, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                }
            });
        }

        /// <summary>
        /// Carries state shared across pages; only jsnCaptions is read by this export.
        /// </summary>
        public class SCrossPageData
        {
            public JObject jsnCaptions { get; set; }
            public Action<string, Color> actLog { get; set; }
            public Action RefreshPageAction { get; set; }
        }
    }
}
