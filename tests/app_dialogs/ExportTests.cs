/*
 * Exports rows to .xlsx files through the export tools and reads the first cells back with
 * ClosedXML. Each test swaps the static database name for a temp file and restores it in finally,
 * so stored rows from other tests do not leak in. The private descriptor-printing method is
 * invoked by reflection on a pool thread and waited on.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using app;
using ClosedXML.Excel;
using DataCollect.Models;
using Newtonsoft.Json.Linq;
using Xunit;

namespace tests.app_dialogs
{
    public class ExportTests
    {

        /// <summary>
        /// Joins A1, B1, A2, B2 and A3 with '|': the header row, the first data row and the first
        /// cell of a third row, which reads empty when only one row was written.
        /// </summary>
        static string Cells(string file)
        {
            using (var wb = new XLWorkbook(file))
            {
                var ws = wb.Worksheet(1);
                return string.Join("|", ws.Cell(1, 1).GetString(), ws.Cell(1, 2).GetString(), ws.Cell(2, 1).GetString(), ws.Cell(2, 2).GetString(), ws.Cell(3, 1).GetString());
            }
        }

        /// <summary>
        /// Invoke returns the method's Task; starting it on a pool thread, where no synchronization
        /// context is captured, and waiting there keeps the test thread from blocking on its own
        /// continuations.
        /// </summary>
        static void Print(ExportTool tool, List<string> fields, string file) =>
            Task.Run(() => (Task)typeof(ExportTool).GetMethod("PrintDescriptor", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tool, new object[] { ".xlsx", fields, null, file })).Wait();

        /// <summary>
        /// P11: the stored links export to an .xlsx whose header (caption, else the column) and cells read back.
        /// </summary>
        [Fact]
        public void LinksExportToXlsx()
        {
            string keep = settings.SQLITE_DB_NAME;
            settings.SQLITE_DB_NAME = Path.GetTempFileName();
            try
            {
                new JdLinkBLL().Add(new JdLinkModel { title = "手机", product_id = "100" });
                // The header for title comes from the Caption under 'title.Data'; product_id has
                // no entry, so its column name is used as the header.
                var tool = new ExportTool { CrossPageData = new ExportTool.SCrossPageData { jsnCaptions = JObject.Parse("{'DataExportDlg':'导出','title.Data':{'Caption':'商品标题'}}"), actLog = (s, c) => { } } };
                string file = Path.GetTempFileName() + ".xlsx";
                Print(tool, new List<string> { "title", "product_id" }, file);
                Assert.Equal("商品标题|product_id|手机|100|", Cells(file));
            }
            finally { settings.SQLITE_DB_NAME = keep; }
        }

        /// <summary>
        /// No rows export as the table's header only; a SKU export with no ".Data" field is refused.
        /// </summary>
        [Fact]
        public async Task EmptyExportsWriteTheHeaderOrAreRefused()
        {
            string keep = settings.SQLITE_DB_NAME;
            settings.SQLITE_DB_NAME = Path.GetTempFileName();
            try
            {
                string file = Path.GetTempFileName() + ".xlsx";
                Print(new ExportTool { CrossPageData = new ExportTool.SCrossPageData { jsnCaptions = new JObject(), actLog = (s, c) => { } } }, null, file);
                // With a null field list and no rows, the header reads Number and title, and every
                // data cell reads empty.
                Assert.Equal("Number|title|||", Cells(file));
                var sku = new ExportTool_Sku { CrossPageData = new ExportTool_Sku.SCrossPageData { jsnCaptions = JObject.Parse("{'DataExportDlg':'导出'}") } };
                await Assert.ThrowsAsync<bstcs.Exceptions.AlertException>(() => sku.ExportSaveAsync(file));
            }
            finally { settings.SQLITE_DB_NAME = keep; }
        }

        /// <summary> A save that fails (the target name is taken by a folder) is logged as a failure, never as a success. </summary>
        [Fact]
        public void FailedSaveIsLoggedAsFailure()
        {
            string keep = settings.SQLITE_DB_NAME;
            settings.SQLITE_DB_NAME = Path.GetTempFileName();
            try
            {
                var log = new List<string>();
                string file = Directory.CreateDirectory(Path.GetTempFileName() + ".xlsx").FullName;
                Print(new ExportTool { CrossPageData = new ExportTool.SCrossPageData { jsnCaptions = new JObject(), actLog = (s, c) => { lock (log) log.Add(s); } } }, null, file);
                // The sleep gives a late log call time to arrive; Single then proves exactly one
                // message was logged, and StartsWith checks that it is the failure one.
                System.Threading.Thread.Sleep(300);
                lock (log) Assert.StartsWith("导出失败：", Assert.Single(log));
            }
            finally { settings.SQLITE_DB_NAME = keep; }
        }
    }
}
