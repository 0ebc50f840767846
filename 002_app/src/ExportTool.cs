/*
 * Exports the records held by a JdLinkBLL instance to an Excel file picked in a save dialog.
 * ExportSaveAsync asks for the path and for overwrite consent, turns the semicolon-separated field
 * list into column names, then awaits PrintDescriptor. PrintDescriptor fills a template workbook
 * on a BackgroundWorker: captions go in row 0, data from row 1, and selected column widths are set
 * once. CrossPageData must be assigned before exporting, since its captions title the dialog and
 * head the columns, and its actLog reports success or failure.
 */
using DevExpress.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace app
{
    public class ExportTool
    {
        /// <summary>
        /// Values supplied by the hosting page: caption lookup JSON, a log callback taking text and
        /// a colour, and a refresh hook.
        /// </summary>
        public class SCrossPageData
        {
            public JObject jsnCaptions { get; set; }

            public Action<string, Color> actLog { get; set; }

            public Action RefreshPageAction { get; set; }
        }

        public SCrossPageData CrossPageData { get; set; }
        private JdLinkBLL m_ConverterInstance;

		/// <summary>
		/// Only ".xlsx" is handled; any other extension returns without doing anything. A null or
		/// empty field list exports every column; otherwise "a;;b" becomes the two names "a" and
		/// "b".
		/// </summary>
		public async Task ExportSaveAsync(string strShowFieldList, string strExtName = ".xlsx")
        {
            {   // 准备导出-打开保存文件对话框
                // The default file name ends in a 14-digit timestamp, so exports made in different
                // seconds get different default names.
                string strPathDir = "JdProductIdList(ProductId&Stock)_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (strExtName == ".xlsx")
                {
                    SaveFileDialog dlgSaveExcel = new SaveFileDialog();
                    dlgSaveExcel.Title = this.CrossPageData.jsnCaptions["DataExportDlg"].Value<string>();

                    dlgSaveExcel.FileName = strPathDir;
                    dlgSaveExcel.Filter = "Excel文件(*.xlsx)|*.xlsx";
                    dlgSaveExcel.FileName = dlgSaveExcel.FileName;
                    dlgSaveExcel.DefaultExt = strExtName;
                    dlgSaveExcel.AddExtension = true;
                    var dlgSaveExcelResult = dlgSaveExcel.ShowDialog();     // modal dialog

                    if (DialogResult.OK == dlgSaveExcelResult)
                    {
                        DialogResult dlgResult2 = DialogResult.None;
                        // The record count in the overwrite prompt's caption comes from its own
                        // query, run before the worker fetches the rows.
                        if (File.Exists(dlgSaveExcel.FileName))
                            dlgResult2 = MessageBox.Show("文件存在, 是否覆盖重写？", (m_ConverterInstance.GetRecordCount()).ToString() + " 件符合条件的数据", MessageBoxButtons.YesNo);

                        // Writes when the file is new or the user answered Yes; answering No ends
                        // without exporting.
                        if (!File.Exists(dlgSaveExcel.FileName) || (DialogResult.Yes == dlgResult2))
                            await PrintDescriptor(strExtName, string.IsNullOrEmpty(strShowFieldList) ? null : strShowFieldList.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList(), null, dlgSaveExcel.FileName);
                    }
                }
            }
        }

        /// <summary>
        /// The export runs on a BackgroundWorker; the task ends when the file is written, or when the
        /// failure is logged.
        /// </summary>
        private async Task PrintDescriptor(string strExtName, List<string> ShowFieldList, JObject jsnCaptionConf, string strSaveFile)
        {
            BackgroundWorker worker = new BackgroundWorker()
            {
                WorkerReportsProgress = true
            };
            worker.DoWork += delegate
            {
                int nTotal = m_ConverterInstance.GetRecordCount();

                DataTable dtLink = m_ConverterInstance.GetRecordDataTable("", 999999, 10000);

                // With no field list the table's own column order is used. Otherwise ToTable keeps
                // only the listed columns in list order, so headers and data line up, and a name
                // missing from the table throws, which ends in the failure log.
                if (null == ShowFieldList)
                    ShowFieldList = dtLink.Columns.Cast<DataColumn>().Select(col => col.ColumnName).ToList();
                else
                    dtLink = dtLink.DefaultView.ToTable(false, ShowFieldList.ToArray());
                JObject jsnCaptions = jsnCaptionConf ?? CrossPageData.jsnCaptions;

                Workbook workbook = new Workbook();
                // The first sheet of this template is the target; a missing template file also
                // fails through the failure log.
                workbook.LoadDocument(AppDomain.CurrentDomain.BaseDirectory + @"\dat\单据cell.xlsx");
                Worksheet worksheet = workbook.Worksheets[0];

                for (int idx = 0; idx < ShowFieldList.Count; idx++)
                {
                    var strKey = ShowFieldList[idx];
                    // The caption is "Caption" of the key's ".Data" entry, as ExportTool_Sku reads it;
                    // with no entry the raw column name becomes the header.
                    var strCaption = jsnCaptions?[strKey + ".Data"]?["Caption"]?.Value<string>() ?? strKey;

                    worksheet.Rows[0][idx].SetValue(strCaption);
                }

                workbook.BeginUpdate();
                // Data goes in at row 1, column 0, without the table's own headers, below the
                // captions already written into row 0.
                worksheet.Import(dtLink, false, 1, 0);

                const int kFmtUI_57 = 57;
                // Width rule per field: a positive value is a fixed width, -1 auto-fits the column
                // to its content, and fields not listed get 0 and keep the template's width.
                Dictionary<string, int> dictWIDTH = new Dictionary<string, int> {
                     { DefDataDict.tcolTitle,           -1              },
                     { DefDataDict.tcolProductId,       kFmtUI_57       },
                     { DefDataDict.tcolProductUrl,      -1              },
                     { DefDataDict.tcolDetailUrl,       -1              },
                     { DefDataDict.tcolShopName,        -1              },
                 };

                for (int lsv = 0; dtLink.Rows.Count > lsv; lsv++)
                {
                    for (int idx = 0; idx < ShowFieldList.Count; idx++)
                    {
                        var strKey = ShowFieldList[idx];
                        int nWidth = 0;

                        if (dictWIDTH.ContainsKey(strKey))
                        {
                            nWidth = dictWIDTH[strKey];
                        }
                        // Widths are set only on the first pass, so with zero rows no width
                        // changes and no progress is reported.
                        if (lsv < 1)
                        {
                            if (.0f < nWidth)
                                worksheet.Columns[idx].Width = nWidth;
                            else if (-1 == nWidth)
                                worksheet.Columns.AutoFit(idx, idx);
                        }
                    }

                    // The percent is row-based, e.g. 3 rows give 33, 66 and 100. The state here is
                    // an int, so ProgressChanged ignores even the 100.
                    worker.ReportProgress((lsv + 1) * 100 / dtLink.Rows.Count, lsv + 1);
                }
                workbook.EndUpdate();

                workbook.SaveDocument(strSaveFile, DocumentFormat.Xlsx);
                workbook.Dispose();

                // The string state here is what triggers the success log in ProgressChanged, so it
                // is sent only once the file is saved.
                worker.ReportProgress(100, (dtLink.Rows.Count).ToString());
            };
            worker.ProgressChanged += delegate (object o, ProgressChangedEventArgs mye)
            {
                // Only the final report carries a string, so success is logged once per export.
                if (100 == mye.ProgressPercentage && mye.UserState is string)
                    CrossPageData.actLog(mye.UserState.ToString() + " 件数据已成功导出", Color.Green);
            };
            var done = new TaskCompletionSource<bool>();
            // Every completion sets the task, so the awaiting caller resumes on both success and
            // failure.
            worker.RunWorkerCompleted += (o, mye) => { if (mye.Error != null) { CrossPageData.actLog("导出失败：" + mye.Error.Message, Color.Red); done.SetResult(false); } else done.SetResult(true); };
            worker.RunWorkerAsync();
            await done.Task;
        }

		public ExportTool()
        {
            // Every export uses this one instance, on the default database, for both the count and
            // the row fetch.
            m_ConverterInstance = new JdLinkBLL();
        }
    }
}
