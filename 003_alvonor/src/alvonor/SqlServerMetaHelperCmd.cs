/*
 * Runs the catalog queries behind SqlServerMetaHelper on a command supplied by the caller, who
 * owns its connection. The public methods go through Names, which reads sys.objects by type code
 * and optionally by exact name, or through Define, which reads module text via OBJECT_DEFINITION.
 * Both call Prepare first, which replaces the command text and parameters, so one command can
 * serve successive calls.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace alvonor
{
    public class SqlServerMetaHelperCmd
    {
        /// <summary>
        /// sys.objects type codes: FN scalar, IF inline table-valued and TF table-valued functions,
        /// U user tables, P SQL stored procedures. These are spliced into the SQL text and are
        /// never user input.
        /// </summary>
        const string FUNC = "'FN','IF','TF'", TABLE = "'U'", PROC = "'P'";

        public static List<string> GetFuncList(IDbCommand cmd)
        {
            return Names(cmd, FUNC);
        }

        public static string GetFuncDefineText(IDbCommand cmd, string nameFun)
        {
            return Define(cmd, nameFun);
        }

        public static bool ExistFuncName(IDbCommand cmd, string NewName)
        {
            return Names(cmd, FUNC, NewName).Count > 0;
        }

        public static string GetFuncTextMd5Id(IDbCommand cmd, string nameFun)
        {
            return DBUtility.GetContentMd5(Define(cmd, nameFun) ?? "");
        }

        public static List<string> GetTableList(IDbCommand cmd)
        {
            return Names(cmd, TABLE);
        }

        public static bool ExistTableName(IDbCommand cmd, System.String TableName)
        {
            return Names(cmd, TABLE, TableName).Count > 0;
        }

        public static List<string> GetProcedureList(IDbCommand cmd)
        {
            return Names(cmd, PROC);
        }

        public static System.Data.DataTable GetDataTable(IDbCommand x)
        {
            var dt = new DataTable();
            // The reader is disposed before the table is returned, which frees the connection for
            // the command's next use.
            using (IDataReader rd = x.ExecuteReader()) dt.Load(rd);
            return dt;
        }

        public static string GetProcedureDefineText(IDbCommand cmd, string nameFun)
        {
            return Define(cmd, nameFun);
        }

        public static bool ExistProcedureName(IDbCommand cmd, System.String NewName)
        {
            return Names(cmd, PROC, NewName).Count > 0;
        }

        public static string GetProcdureTextMd5Id(IDbCommand cmd, string nameFun)
        {
            return DBUtility.GetContentMd5(Define(cmd, nameFun) ?? "");
        }

        /// <summary>sys.objects 中给定类型（可限定名称）的对象名</summary>
        static List<string> Names(IDbCommand cmd, string types, string name = null)
        {
            // With a name the match is exact on name alone, not schema-qualified, so Exist methods
            // return true if any schema has such an object.
            Prepare(cmd, "SELECT name FROM sys.objects WHERE type IN (" + types + ")" + (name == null ? "" : " AND name = @name") + " ORDER BY name", name);
            var list = new List<string>();
            foreach (DataRow r in GetDataTable(cmd).Rows) list.Add((string)r[0]);
            return list;
        }

        static string Define(IDbCommand cmd, string name)
        {
            Prepare(cmd, "SELECT OBJECT_DEFINITION(OBJECT_ID(@name))", name);
            // OBJECT_DEFINITION gives NULL for an unknown name, which comes back as DBNull and so
            // becomes null through the as cast.
            return cmd.ExecuteScalar() as string;
        }

        static void Prepare(IDbCommand cmd, string sql, string name)
        {
            cmd.CommandText = sql;
            // Clearing first keeps an @name left over from an earlier call on the same command
            // from being sent again; the added parameter is a SqlParameter, so the command must be
            // a SQL Server one.
            cmd.Parameters.Clear();
            if (name != null) cmd.Parameters.Add(new SqlParameter("@name", name));
        }
    }
}
