/*
 * SQL Server data access for T, built on BQuery<T>. Add, Update and their list forms get SQL and
 * parameters from CreateSql. Sql then swaps the @@tablename placeholder for a table name, and
 * SqlHelper runs the command on Conn. The list forms build one command per item and hand them all
 * to ExecuteTrans together. Delete only sets IsValidate to 0 on the row whose Key column equals
 * id.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace alvonor
{
    /// <summary>SQL Server 版 MySql_BaseDAL：以 CreateSql 生成的 SQL 增删改；name 为表名（空则取 T 的表）</summary>
    public class BaseDAL<T> : BQuery<T> where T : class
    {
        public int Add<M>(M item, string name, ERetunType type = ERetunType.ReturnNormal)
        {
            SqlModel m = CreateSql.GetInsertSqlModel(item, "@", type);
            // Returns the affected-row count from ExecuteNonQuery, not a bool like the other
            // writers.
            return SqlHelper.ExecuteNonQuery(Conn, Sql(m, name), CommandType.Text, m.Sp);
        }

        public bool AddList(List<T> items, string name)
        {
            // An empty list gives ExecuteTrans an empty command list.
            return SqlHelper.ExecuteTrans(Conn, items.Select(i => CreateSql.GetInsertSqlModel(i, "@")).Select(m => new CommandInfo(Sql(m, name), false, m.Sp)).ToList());
        }

        public bool Update<M>(M item, string name)
        {
            SqlModel m = CreateSql.GetUpdateSqlModel(item, "@", "@");
            return SqlHelper.ExecuteNonQuery(Conn, Sql(m, name), CommandType.Text, m.Sp) > 0;
        }

        /// <summary>执行 sql：item 的属性作参数 prefix+属性名，再加 paras</summary>
        public bool Update<M>(M item, string sql, string prefix, params SqlParameter[] paras)
        {
            // Uses the properties of the declared type M. With prefix "n_", a Title property
            // becomes @n_Title, and a null value is sent as DBNull.
            var prms = typeof(M).GetProperties().Select(p => new SqlParameter("@" + prefix + p.Name, p.GetValue(item, null) ?? System.DBNull.Value));
            return SqlHelper.ExecuteNonQuery(Conn, sql, CommandType.Text, prms.Concat(paras ?? new SqlParameter[0]).ToArray()) > 0;
        }

        public bool UpdateList(List<T> items, string name)
        {
            return SqlHelper.ExecuteTrans(Conn, items.Select(i => CreateSql.GetUpdateSqlModel(i, "@", "@")).Select(m => new CommandInfo(Sql(m, name), false, m.Sp)).ToList());
        }

        /// <summary>逻辑删除：IsValidate = 0</summary>
        public bool Delete(int id)
        {
            return SqlHelper.ExecuteNonQuery(Conn, "UPDATE [" + GetTableName() + "] SET IsValidate = 0 WHERE [" + Key + "] = @id", CommandType.Text, new SqlParameter("@id", id)) > 0;
        }

        string Sql(SqlModel m, string name)
        {
            // A null or empty name falls back to T's table from GetTableName.
            return m.Sql.Replace("@@tablename", string.IsNullOrEmpty(name) ? GetTableName() : name);
        }
    }
}
