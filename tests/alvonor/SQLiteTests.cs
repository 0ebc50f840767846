using System.IO;
using alvonor;
using Xunit;

namespace tests.alvonor_
{
    public class SQLiteTests
    {
        public class Row { }

        /// <summary>A14: rows stored, counted, paged and removed through SQLite_BaseBLL on a temp file.</summary>
        [Fact]
        public void StoresCountsPagesAndRemovesRows()
        {
            string file = Path.GetTempFileName();
            try
            {
                var bll = new SQLite_BaseBLL<Row>(file);
                Assert.True(bll.ExcuteNonQuery("CREATE TABLE Row (name TEXT, n INTEGER, del_flag INTEGER DEFAULT 0)", null));
                for (int i = 0; i < 7; i++)
                    Assert.True(bll.Add(new object[,] { { "@name", "r'" + i }, { "@n", i } }));
                bll.ExcuteNonQuery("UPDATE Row SET del_flag = 1 WHERE n = 6");
                Assert.Equal(3, bll.SelectCount("n > @n", new System.Data.SQLite.SQLiteParameter("@n", 3)));
                var all = bll.Select(null, 999, 3, EDataQueryType.Normal);
                Assert.Equal(7, all.Rows.Count);
                Assert.Equal("r'6", all.Rows[6]["name"]);
                Assert.Equal(5, bll.Select(null, 5, 2, EDataQueryType.Normal).Rows.Count);
                Assert.Equal(6, bll.Select(null, 999, 4, EDataQueryType.ValidData).Rows.Count);
                Assert.True(bll.ExcuteNonQuery("DELETE FROM Row", null));
                Assert.Equal(0, bll.ExcuteQuery("SELECT * FROM Row", null).Rows.Count);
            }
            finally { File.Delete(file); }
        }
    }
}
