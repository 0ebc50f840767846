/*
 * Checks the link storage layer against a throwaway SQLite file. Five rows are added, counted,
 * read back as a page and through a filter, then removed. A second instance on the same file
 * confirms the table ended up empty.
 */
using System.IO;
using app;
using DataCollect.Models;
using Xunit;

namespace tests.app_link
{
    public class LinkStorageTests
    {
        /// <summary>P17: JdLinkBLL adds, counts, pages and removes all rows in a SQLite file it sets up itself.</summary>
        [Fact]
        public void AddsCountsPagesAndRemovesAll()
        {
            // GetTempFileName creates the file, and the finally block deletes it even when an
            // assertion fails.
            string file = Path.GetTempFileName();
            try
            {
                var bll = new JdLinkBLL(file);
                for (int i = 1; i <= 5; i++)
                    Assert.True(bll.Add(new JdLinkModel { product_id = "p" + i, title = "t" + i, price_sale = i + ".00", shop_name = "s" }));
                Assert.Equal(5, bll.GetRecordCount());
                var page = bll.GetRecordDataTable("", 4, 3);
                Assert.Equal(4, page.Rows.Count);
                Assert.Equal("t4", page.Rows[3][DefDataDict.tcolTitle]);
                // product_id is compared as text, so only p4 and p5 sort after 'p3', which leaves
                // two rows.
                Assert.Equal(2, bll.GetRecordDataTable("product_id > 'p3'", 99, 10).Rows.Count);
                Assert.True(bll.RemoveAll());
                // A fresh instance on the same file shows that the removal was written to the file
                // itself.
                Assert.Equal(0, new JdLinkBLL(file).GetRecordCount());
            }
            finally { File.Delete(file); }
        }
    }
}
