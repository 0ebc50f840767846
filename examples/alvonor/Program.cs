/*
 * Drives SQLite_BaseBLL against a file. It creates t_goods, inserts five rows, counts them, reads
 * the first three in pages of two, and then deletes every row and counts again.
 */
using System;
using System.Data;
using System.IO;
using alvonor;

namespace alvonor.example
{
    /// <summary>Table t_goods (the model's TableAttribute names it).</summary>
    [Table("t_goods")]
    class Goods { }

    /// <summary>
    /// Stores nothing; SQLite_BaseBLL reads "t_goods" from the attribute's metadata.
    /// </summary>
    class TableAttribute : Attribute { public TableAttribute(string name) { } }

    /// <summary>Stores, counts, pages and removes rows of a SQLite file through SQLite_BaseBLL.</summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "alvonor-example.db");
            var bll = new SQLite_BaseBLL<Goods>(file);
            bll.ExcuteNonQuery("CREATE TABLE IF NOT EXISTS t_goods (title TEXT, price REAL, del_flag INTEGER DEFAULT 0)", null);
            for (int i = 1; i <= 5; i++)
                bll.Add(new object[,] { { "@title", "goods " + i }, { "@price", i * 9.9 } });
            Console.WriteLine("stored 5, count = " + bll.SelectCount(null, null));
            // Normal applies no del_flag filter. The call makes two reads: two rows, then one.
            DataTable page = bll.Select(null, 3, 2, EDataQueryType.Normal);
            Console.WriteLine("first 3 rows read in pages of 2:");
            foreach (DataRow r in page.Rows) Console.WriteLine("  " + r["title"] + "  " + r["price"]);
            bll.ExcuteNonQuery("DELETE FROM t_goods", null);
            Console.WriteLine("removed all, count = " + bll.SelectCount(null, null) + "  (" + file + ")");
        }
    }
}
