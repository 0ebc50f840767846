/*
 * SQLite data access for one model type. Run is the shared path for Add, ExcuteNonQuery,
 * ExcuteQuery and SelectCount: it opens a fresh connection on ConnectStr, runs one command and
 * disposes both. Select instead reads page by page through its own adapter. The table name is
 * computed once per instance from T's TableAttribute metadata.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace alvonor
{
    /// <summary>
    /// SQLite 版 BLL：db 为文件路径或连接串；表名取 T 的 TableAttribute（无则取类名），子类可改 TableName。
    /// </summary>
    public class SQLite_BaseBLL<T>
    {
        /// <summary>无参构造所用的库（文件路径或连接串）</summary>
        public static string DefaultDb = "data.db";

        protected string ConnectStr;
        protected string TableName = typeof(T).GetCustomAttributesData().FirstOrDefault(a => a.AttributeType.Name == "TableAttribute")?.ConstructorArguments[0].Value as string ?? typeof(T).Name;

        public SQLite_BaseBLL() : this(DefaultDb) { }

        public SQLite_BaseBLL(string db)
        {
            // "data.db" becomes "Data Source=data.db", while "Data Source=x.db;Version=3" is used
            // as given. Any path containing "=" is also taken as a connection string.
            ConnectStr = db.Contains("=") ? db : "Data Source=" + db;
        }

        /// <summary>list 每行 { "@列名", 值 }</summary>
        public bool Add(object[,] list)
        {
            var names = Enumerable.Range(0, list.GetLength(0)).Select(i => (string)list[i, 0]).ToArray();
            // For {{"@title","a"},{"@price",9.9}} this builds INSERT INTO t_goods(title, price)
            // VALUES(@title, @price). A null value is sent as DBNull, and the result is true when
            // at least one row was inserted.
            string sql = "INSERT INTO " + TableName + "(" + string.Join(", ", names.Select(n => n.TrimStart('@'))) + ") VALUES(" + string.Join(", ", names) + ")";
            return Run(sql, names.Select((n, i) => new SQLiteParameter(n, list[i, 1] ?? DBNull.Value)).ToArray(), c => c.ExecuteNonQuery()) > 0;
        }

        public bool ExcuteNonQuery(string sql, params SQLiteParameter[] prms)
        {
            return Run(sql, prms, c => c.ExecuteNonQuery()) >= 0;
        }

        public DataTable ExcuteQuery(string sql, params SQLiteParameter[] prms)
        {
            return Run(sql, prms, c => { var dt = new DataTable(); new SQLiteDataAdapter(c).Fill(dt); return dt; });
        }

        public int SelectCount(string where, params SQLiteParameter[] prms)
        {
            // where is a bare condition; the WHERE keyword is added by Where.
            return Convert.ToInt32(Run("SELECT COUNT(*) FROM " + TableName + Where(where), prms, c => c.ExecuteScalar()));
        }

        /// <summary>按 nPageSize 一页页读出至多 nMaxRows 行</summary>
        public DataTable Select(string where, int nMaxRows, int nPageSize, EDataQueryType type)
        {
            if (type == EDataQueryType.ValidData)
                where = string.IsNullOrEmpty(where) ? "del_flag = 0" : "(" + where + ") AND del_flag = 0";
            DataTable dt = new DataTable();
            // Fill appends to dt, so the row count doubles as the next OFFSET. With nMaxRows 3 and
            // nPageSize 2, the first read is LIMIT 2 OFFSET 0 and the second is LIMIT 1 OFFSET 2.
            // A short or empty page, or reaching nMaxRows, ends the loop. nMaxRows of 0 or less
            // returns an empty table.
            while (dt.Rows.Count < nMaxRows)
            {
                int got = dt.Rows.Count;
                using (var adapter = new SQLiteDataAdapter("SELECT * FROM " + TableName + Where(where) + " ORDER BY rowid LIMIT @limit OFFSET @offset", ConnectStr))
                {
                    adapter.SelectCommand.Parameters.AddWithValue("@limit", Math.Min(nPageSize, nMaxRows - got));
                    adapter.SelectCommand.Parameters.AddWithValue("@offset", got);
                    adapter.Fill(dt);
                }
                if (dt.Rows.Count - got < nPageSize || dt.Rows.Count == got) break;
            }
            return dt;
        }

        private static string Where(string where)
        {
            return string.IsNullOrEmpty(where) ? "" : " WHERE " + where;
        }

        private R Run<R>(string sql, SQLiteParameter[] prms, Func<SQLiteCommand, R> exec)
        {
            using (var conn = new SQLiteConnection(ConnectStr))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                if (prms != null) cmd.Parameters.AddRange(prms);
                conn.Open();
                return exec(cmd);
            }
        }
    }
}
