/*
 * MySQL helpers for the alvonor data layer. DbHelperMySql runs queries, counts and scalar reads
 * against the process-wide connection string held in MySqlHelperEx.ConnectStr. ReflectionModelAttr
 * derives table and key names from attributes and reads column facts from information_schema
 * through DbHelperMySql.GetCount. AlvonorExtensions turns readers, tables and data sets into typed
 * lists, and models into parameters. The MySql_BQuery<T> part uses these to decide sorting,
 * sLiCode filtering, key and auto-increment columns, and raises DataProcessing as items are
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using MySql.Data.MySqlClient;

namespace alvonor
{
    /// <summary>MySQL 访问，连接串即 MySqlHelperEx.ConnectStr</summary>
    public static class DbHelperMySql
    {
        public static string connectionString
        {
            // Both accessors forward to the static MySqlHelperEx.ConnectStr, so setting this
            // changes the connection for every caller in the process.
            get { return MySqlHelperEx.ConnectStr; }
            set { MySqlHelperEx.ConnectStr = value; }
        }

        public static DataSet Query(string sql, params MySqlParameter[] prms)
        {
            // Inside namespace alvonor this name binds to the local MySqlHelper class below, not
            // the MySql.Data one. Each call uses its own connection.
            return MySqlHelper.ExecuteDataset(connectionString, CommandType.Text, sql, prms);
        }

        /// <summary>首表的列名</summary>
        public static List<string> GetDictionaryFields(DataSet ds)
        {
            // Only the first table is read; a data set with no tables gives an empty list.
            return ds.Tables.Count == 0 ? new List<string>() : ds.Tables[0].Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToList();
        }

        public static int GetMaxID(string pk, string table)
        {
            // MAX over an empty table yields NULL, which GetSingle turns into null and ToInt into
            // 0.
            return GetSingle("SELECT MAX(" + pk + ") FROM " + table).ToInt();
        }

        public static int GetCount(string table, string where, params MySqlParameter[] prms)
        {
            where = System.Text.RegularExpressions.Regex.Replace(where ?? "", @"^\s*AND\b", "", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // The regex lets callers pass fragments that start with AND. For example, " and a=@a"
            // becomes " a=@a", giving "SELECT COUNT(*) FROM t WHERE  a=@a". A word such as ANDX is
            // not stripped because of \b. Null, blank or a bare "AND" adds no WHERE clause.
            return GetSingle("SELECT COUNT(*) FROM " + table + (string.IsNullOrWhiteSpace(where) ? "" : " WHERE " + where), prms).ToInt();
        }

        public static bool Exists(string pk, string table, int id, params MySqlParameter[] prms)
        {
            return GetCount(table, pk + "=@pkValue", new MySqlParameter("pkValue", id)) > 0;
        }

        public static bool Exists(string table, string where, params MySqlParameter[] prms)
        {
            return GetCount(table, where, prms) > 0;
        }

        public static bool ExistColumnValueInTable(string table, string column, int value)
        {
            // Counts rows whose column equals value, so any number of matches above zero gives
            // true.
            return GetCount(table, column + "=@value", new MySqlParameter("value", value)) > 0;
        }

        public static object GetSingle(string sql, params MySqlParameter[] prms)
        {
            object o = MySqlHelperEx.ExecuteScalar(sql, CommandType.Text, prms);
            // SQL NULL comes back as null rather than DBNull.
            return o is DBNull ? null : o;
        }

        /// <summary>同一语句按每组参数执行一次，同一事务</summary>
        public static bool ExecuteSqlTran(string sql, List<MySqlParameter[]> prmsList)
        {
            // Each parameter array becomes one execution of the same sql, and all of them go to
            // ExecuteTrans as one list. Three arrays mean three executions of the statement.
            return MySqlHelperEx.ExecuteTrans(prmsList.Select(p => new MySql_CommandInfo(sql, false, p)).ToList());
        }

        public static int ExecuteSql(string sql, params MySqlParameter[] prms)
        {
            return MySqlHelperEx.ExecuteNonQuery(sql, CommandType.Text, prms);
        }

        /// <summary>model 的每个属性作为参数 prefix+属性名，再加 prms</summary>
        public static int ExecuteSql(string sql, MySqlParameter[] prms, object model, string prefix)
        {
            // The model's parameters come first, then prms. Null prms counts as none. Names are
            // prefix plus property name with no "@" added here.
            return ExecuteSql(sql, model.ToModel2Mysql(prefix).Concat(prms ?? new MySqlParameter[0]).ToArray());
        }

        public static int ExecuteSql(string sql, object model, params MySqlParameter[] prms)
        {
            return ExecuteSql(sql, prms);
        }
    }

    /// <summary>带 CommandType 的 ExecuteDataset（MySql.Data 的 MySqlHelper 无此重载）</summary>
    public static class MySqlHelper
    {
        public static DataSet ExecuteDataset(string conn, CommandType type, string sql, params MySqlParameter[] prms)
        {
            using (var c = new MySqlConnection(conn))
            using (var cmd = new MySqlCommand(sql, c) { CommandType = type })
            {
                if (prms != null) cmd.Parameters.AddRange(prms);
                var ds = new DataSet();
                // DataAdapter.Fill opens the closed connection itself and closes it when done.
                new MySqlDataAdapter(cmd).Fill(ds);
                // Detaches the caller's parameter objects from this command before it is disposed.
                cmd.Parameters.Clear();
                return ds;
            }
        }
    }

    /// <summary>主键属性名：[BSTPrimaryKey(OtherKey = "nId")]</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class BSTPrimaryKey : Attribute
    {
        public string OtherKey { get; set; }
    }

    public static class ReflectionModelAttr
    {
        /// <summary>名为 TableAttribute 的类特性的首个参数，否则类名</summary>
        public static string GetTableName(Type t)
        {
            // The attribute is matched by type name, so any class called TableAttribute counts,
            // and the name is read from its first constructor argument in metadata. A missing
            // attribute or a non-string argument gives the class name.
            return t.GetCustomAttributesData().FirstOrDefault(a => a.AttributeType.Name == "TableAttribute")?.ConstructorArguments[0].Value as string ?? t.Name;
        }

        public static string GetPriName(Type t)
        {
            // The order is: BSTPrimaryKey.OtherKey first, then the first property named id in any
            // case, returned in its declared casing (e.g. "ID"), and otherwise the literal "id".
            return (Attribute.GetCustomAttribute(t, typeof(BSTPrimaryKey)) as BSTPrimaryKey)?.OtherKey
                ?? t.GetProperties().FirstOrDefault(p => p.Name.ToLower() == "id")?.Name ?? "id";
        }

        /// <summary>当前库中 table 是否有列 column（dbKey 为库的配置名，MySQL 即当前连接的库）</summary>
        public static bool IsExistColunmInDB(string table, string column, string dbKey, string extra = "%")
        {
            // Looks only in the current connection's database. extra is a LIKE pattern on the
            // EXTRA column: "%" matches any value, and IsAutoIncrease passes "%auto_increment%".
            return DbHelperMySql.GetCount("information_schema.COLUMNS", "TABLE_SCHEMA=DATABASE() AND TABLE_NAME=@t AND COLUMN_NAME=@c AND EXTRA LIKE @e",
                new MySqlParameter("t", table), new MySqlParameter("c", column), new MySqlParameter("e", extra)) > 0;
        }

        public static A GetSpecifiedObjectAttribute<A>(object o) where A : Attribute
        {
            // Looks on the runtime type of o, and gives null when the attribute is absent.
            return Attribute.GetCustomAttribute(o.GetType(), typeof(A)) as A;
        }
    }

    public static class ResultData
    {
        /// <summary>item 的主键行存在返回 ""，不存在返回 "0"</summary>
        public static string GetExistStr<T>(string key, T item, int index) where T : class
        {
            // Reads item's primary key value, converts it with ToInt (null becomes 0) and checks
            // ExistId on it.
            return new MySql_BQuery<T>().ExistId(new MySql_BQuery<T>().GetPrimaryKeyValue(item).ToInt()) ? "" : "0";
        }
    }

    public static class AlvonorExtensions
    {
        public static List<M> ToList<M>(this IDataReader rd)
        {
            List<string> cols;
            return DataUtilities.EntityBase.GetEntityListByDataReader<M>(rd, typeof(M), out cols);
        }

        public static List<M> ToList<M>(this DataTable dt)
        {
            using (var rd = dt.CreateDataReader()) return rd.ToList<M>();
        }

        public static List<M> ToList<M>(this DataSet ds)
        {
            return ds.Tables.Count == 0 ? new List<M>() : ds.Tables[0].ToList<M>();
        }

        public static List<M> ToList<M>(this MySqlDataReader rd)
        {
            // The cast selects the IDataReader overload; without it this method would call itself.
            return ((IDataReader)rd).ToList<M>();
        }

        /// <summary>首行，无行为 default</summary>
        public static M ToObject<M>(this DataTable dt)
        {
            // For an empty table this returns default, which is null for reference types.
            return dt.ToList<M>().FirstOrDefault();
        }

        public static int ToInt(this object o)
        {
            // Any other value goes through Convert.ToInt32. A non-numeric string throws, a value
            // beyond int range throws OverflowException, and 2.5 rounds to 2.
            return o == null || o is DBNull ? 0 : Convert.ToInt32(o);
        }

        /// <summary>每个属性一个参数 prefix+属性名</summary>
        public static IEnumerable<MySqlParameter> ToModel2Mysql<M>(this M model, string prefix = "")
        {
            // Reads properties of the runtime type of model, not of M, and sends null values as
            // DBNull.
            return model.GetType().GetProperties().Select(p => new MySqlParameter(prefix + p.Name, p.GetValue(model, null) ?? DBNull.Value));
        }

        public static string Join<S>(this IEnumerable<S> items, string sep)
        {
            return string.Join(sep, items);
        }
    }

    public partial class MySql_BQuery<T>
    {
        /// <summary>"列 [ASC|DESC]" 拆为排序列/方向；空为 null</summary>
        protected SHeaderCookies OwnerSortFlagInDictionary(string sort)
        {
            if (string.IsNullOrWhiteSpace(sort)) return null;
            string[] p = sort.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // "Name DESC" gives Name/DESC, and "Name" gives Name/ASC. Tokens after the second are
            // ignored, and the direction is not checked.
            return new SHeaderCookies { priName = p[0], seqName = p.Length > 1 ? p[1] : "ASC" };
        }

        protected bool IsNeedAddLogicDeleteFeature()
        {
            return ExistIsDeletedColumn();
        }

        protected bool IsExistColunmInDB(string column)
        {
            return ReflectionModelAttr.IsExistColunmInDB(GetTableName(), column, "dboMySQL");
        }

        /// <summary>请求头带 sToken 且表有 sLiCode 列时按它过滤</summary>
        protected bool IsConsiderVerificationCode()
        {
            // Short-circuits, so a null m_Event or an empty token returns false without querying
            // information_schema.
            return !string.IsNullOrEmpty(m_Event?.sToken) && IsExistColunmInDB("sLiCode");
        }

        protected MySqlParameter GetCanonicalConsumer()
        {
            // m_Event must be non-null here, so call this only after IsConsiderVerificationCode
            // returns true. The full namespace is needed because alvonor.MySqlHelper shadows the
            // library class.
            return new MySqlParameter("sLiCode", "'" + MySql.Data.MySqlClient.MySqlHelper.EscapeString(m_Event.sToken) + "'");
        }

        protected bool IsAutoIncrease(PropertyInfo p)
        {
            return ReflectionModelAttr.IsExistColunmInDB(GetTableName(), p.Name, "dboMySQL", "%auto_increment%");
        }

        protected bool IsAttrPrimaryKey(PropertyInfo p)
        {
            // Matches OtherKey exactly and case-sensitively. Without a BSTPrimaryKey attribute
            // this is false, with no "id" fallback as in GetPriName.
            return p.Name == (Attribute.GetCustomAttribute(typeof(T), typeof(BSTPrimaryKey)) as BSTPrimaryKey)?.OtherKey;
        }

        /// <summary>逐条处理进度</summary>
        public event Action<string, int, List<string>> DataProcessing;

        protected void OnDataProcessing(string evt, int id, List<string> msgs)
        {
            // Does nothing when no handler is attached.
            DataProcessing?.Invoke(evt, id, msgs);
        }
    }
}
