/*
 * SQL Server pieces of the alvonor layer. SqlModel and CommandInfo carry SQL text with its
 * parameters to the helpers that run it. DataTableField and SqlMisc.Attribute mark tables and
 * columns, and CreateSql resolves table metadata, read-only columns and key WHERE clauses.
 * SqlToolHelper opens and fills commands, and SqlServerUpdateTool splits scripts at GO lines into
 * single batches.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using DataBaseType = alvonor.EDataBaseType;

namespace alvonor
{
    /// <summary>SQL 语句 + 参数（SQL Server）</summary>
    public class SqlModel
    {
        public SqlParameter[] Sp { get; set; }
        public string Sql { get; set; }
    }

    /// <summary>批处理执行Sqlinfo（SQL Server 版 MySql_CommandInfo）</summary>
    public class CommandInfo
    {
        public string CommandText;
        public SqlParameter[] Paras;
        public bool IsProc;
        public CommandInfo() { }
        public CommandInfo(string sql, bool isProc) : this(sql, isProc, null) { }
        public CommandInfo(string sql, bool isProc, SqlParameter[] paras)
        {
            CommandText = sql;
            IsProc = isProc;
            Paras = paras;
        }
    }

    /// <summary>类上的表信息：[DataTableField(DataTableName = "dbo.Users", PKey = "Id", IndexKey = "CreateTime")]</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class DataTableField : Attribute
    {
        public string PKey { get; set; }
        public string IndexKey { get; set; }
        public string DataTableName { get; set; }
        public string UserName { get; set; }
        /// <summary>
        /// A class without DataTableField gets these defaults through _GetAttributesFromClass: key
        /// name "Id" and Mssql.
        /// </summary>
        public string DefstrOfPKeyName { get; set; } = "Id";
        public DataBaseType DBTyinit { get; set; } = DataBaseType.Mssql;
    }

    public class ColumnMetad
    {
        public bool? IsOnlyGet { get; set; }
    }

    public static class SqlMisc
    {
        /// <summary>标出数据列；IsAddKey=true 为键列，IsProAsParam 为过程/函数参数</summary>
        [AttributeUsage(AttributeTargets.Property)]
        public class Attribute : System.Attribute
        {
            public Attribute() { }
            public Attribute(bool isAddKey) { IsAddKey = isAddKey; }
            /// <summary>
            /// Nullable, so unset stays distinct from false.
            /// </summary>
            public bool? IsAddKey { get; set; }
            public bool IsProAsParam { get; set; }
        }
    }

    public static class ShutdownData
    {
        public static class Context
        {
            /// <summary>返回值参数名</summary>
            public static string ShutdownElement(DataBaseType type)
            {
                // Only Mysql picks the MySQL factory's name; every other value, Mssql included,
                // gets the SQL Server one.
                return type == DataBaseType.Mysql ? MySqlParameterFactory.ReturnValueParam : SqlParameterFactory.ReturnValueParam;
            }
        }
    }

    public partial class CreateSql
    {
        public const string RETUNSTRTOREPLACE = "@@return";
        public const string RETURNSTR = "@@result";
        public const string RETURNALLSTRTOREPLACE = "@@all";

        internal static DataTableField _GetAttributesFromClass<T>()
        {
            // A type without DataTableField gets a fresh default instance, so its PKey is null.
            // The table name falls back to the type name.
            var f = (DataTableField)System.Attribute.GetCustomAttribute(typeof(T), typeof(DataTableField)) ?? new DataTableField();
            f.DataTableName = f.DataTableName ?? typeof(T).Name;
            return f;
        }

        /// <summary>可读属性即列；无 setter 为只读列</summary>
        static ColumnMetad GetAttributeColumnMetad(PropertyInfo p)
        {
            // A write-only property gives null. A readable property with no setter is marked
            // IsOnlyGet = true.
            return p.CanRead ? new ColumnMetad { IsOnlyGet = !p.CanWrite } : null;
        }

        static string GetWhereClauseByID(string key)
        {
            // Key "Id" gives "WHERE [Id] = @Condit_Id", and the caller must supply a parameter of
            // that name.
            return "WHERE [" + key + "] = @Condit_" + key;
        }

        /// <summary>"dbo.T" / "[dbo].[T]" 拆为表名与架构；无架构时 schema = defSchema</summary>
        public static void ParseTableName(string full, string defSchema, out string table, out string schema)
        {
            // "[dbo].[Users]" gives Users/dbo, and "Users" gives Users/defSchema. "db.dbo.Users"
            // keeps only the last two parts.
            string[] parts = full.Replace("[", "").Replace("]", "").Split('.');
            table = parts[parts.Length - 1];
            schema = parts.Length > 1 ? parts[parts.Length - 2] : defSchema;
        }
    }

    public partial class SqlLikeHelper
    {
        /// <summary>
        /// Includes U+3000, the full-width ideographic space.
        /// </summary>
        public static readonly char[] LikeClearChars = { ' ', '\t', '\r', '\n', '\u3000' };
    }

    public partial class SqlToolHelper
    {
        /// <summary>在 connStr 上打开连接的命令</summary>
        static SqlCommand CreateCommand(string connStr)
        {
            var conn = new SqlConnection(connStr);
            // The connection is opened here and stays open. It is reachable only through the
            // returned command's Connection, whose user must close it.
            conn.Open();
            return conn.CreateCommand();
        }

        static void PrepareCommand(SqlCommand cmd, string text, CommandType type, SqlParameter[] parms)
        {
            cmd.CommandText = text;
            cmd.CommandType = type;
            // Clearing first keeps parameters of an earlier use of the same command from carrying
            // over. Null entries become empty SqlParameter objects.
            cmd.Parameters.Clear();
            if (parms != null) cmd.Parameters.AddRange(parms.Select(p => p ?? new SqlParameter()).ToArray());
        }
    }

    public partial class SqlServerUpdateTool
    {
        /// <summary>按单独成行的 GO 拆分脚本；log 记下每段的名称</summary>
        static void CreateInterceptor(List<string> scripts, List<string> names, List<string> outScripts, Action<string> log)
        {
            for (int i = 0; i < scripts.Count; i++)
            {
                // Names are logged before each script is split, and scripts beyond the end of
                // names are split without a log call.
                if (names != null && i < names.Count) log(names[i]);
                // With Multiline, ^ and $ work per line, so GO must stand alone on its line, in
                // any case and with surrounding spaces. "GO 5" or GOTO do not split, and blank
                // pieces are dropped.
                outScripts.AddRange(System.Text.RegularExpressions.Regex.Split(scripts[i], @"^\s*GO\s*$", System.Text.RegularExpressions.RegexOptions.Multiline | System.Text.RegularExpressions.RegexOptions.IgnoreCase)
                    .Where(s => s.Trim().Length > 0));
            }
        }
    }
}
