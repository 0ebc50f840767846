/*
 * Reads SQL Server catalog metadata for a connection string: names of functions, procedures,
 * tables, views and databases, parameter lists, module definitions, column details and
 * MS_Description remarks. The function, procedure and table methods each open a connection of
 * their own, hand a new command to SqlServerMetaHelperCmd and dispose the connection when it
 * returns. The other methods run a catalog query through SqlHelper.GetDataTable and reshape the
 * rows with the private Column and Dct helpers. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Drawing;
using Newtonsoft.Json.Linq;
using ixnotia;

namespace alvonor
{
    public class SqlServerMetaHelper
    {


        public static List<string> GetFuncList(string connectionString)
        {
            // The connection lives only for this call and is disposed when the using block ends,
            // also when the query throws, so the list must be fully built before returning.
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.GetFuncList(connection.CreateCommand());
            }
        }


        public static bool ExistFuncName(string connectionString, string NewName)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.ExistFuncName(connection.CreateCommand(), NewName);
            }
        }




        public static List<string> GetFuncParams(string connectionString, string nameFun)
        {
            // Unqualified names resolve through OBJECT_ID against the default schema, and an
            // unknown name yields NULL and so an empty list; the name <> '' filter drops the
            // unnamed return-value row that scalar functions have at parameter_id 0, and names
            // keep their leading @.
            return Column(connectionString, "SELECT name FROM sys.parameters WHERE object_id = OBJECT_ID(@name) AND name <> '' ORDER BY parameter_id", nameFun);
        }



        public static string GetFuncDefineText(string connectionString, string nameFun)
        {

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.GetFuncDefineText(connection.CreateCommand(), nameFun);
            }

        }


        public static string GetFuncTextMd5Id(string connectionString, string nameFun)
        {

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                // A missing definition is turned into an empty string inside the command helper
                // before it reaches DBUtility.GetContentMd5.
                return SqlServerMetaHelperCmd.GetFuncTextMd5Id(connection.CreateCommand(), nameFun);
            }
        }



        public static List<string> GetProcedureList(string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.GetProcedureList(connection.CreateCommand());
            }
        }

        public static bool ExistProcedureName(string connectionString, string NewName)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.ExistProcedureName(connection.CreateCommand(), NewName);
            }
        }




        public static List<string> GetProcedureParams(string connectionString, string nameFun)
        {
            // sys.parameters covers procedures as well as functions, so the function query is
            // reused unchanged.
            return GetFuncParams(connectionString, nameFun);
        }

        public static string GetProcedureDefineText(string connectionString, string nameFun)
        {


            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.GetProcedureDefineText(connection.CreateCommand(), nameFun);
            }

        }

        public static string GetProcedureTextMd5Id(string connectionString, string nameFun)
        {

            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.GetProcdureTextMd5Id(connection.CreateCommand(), nameFun);
            }
        }





        public static List<string> GetTableList(string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.GetTableList(connection.CreateCommand());
            }
        }


        public static bool ExistTableName(string connectionString, System.String TableName)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                connection.Open();

                return SqlServerMetaHelperCmd.ExistTableName(connection.CreateCommand(), TableName);
            }
        }





        public static JObject GetTableRemarkDct(string connectionString)
        {
            // minor_id = 0 restricts the join to object-level descriptions, so column descriptions
            // are not picked up; tables without one still appear because of the LEFT JOIN, with a
            // null value.
            return Dct(connectionString, "SELECT t.name, CAST(ep.value AS nvarchar(4000)) FROM sys.tables t LEFT JOIN sys.extended_properties ep ON ep.major_id = t.object_id AND ep.minor_id = 0 AND ep.name = 'MS_Description'");
        }





        public static string GetTableRemark(string connectionString, System.String tableName)
        {
            // Builds the dictionary for every table just to read one entry; an unknown table or a
            // table without a description gives null.
            return (string)GetTableRemarkDct(connectionString)[tableName];
        }


        public static List<FieldMetaModel> GetTableFieldMetaList(string connectionString, System.String tableName)
        {
            // sys.columns also holds view columns, which lets the view method reuse this query.
            // Length is max_length in bytes, so an nvarchar(10) gives 20 and a max type gives -1;
            // IsPrimaryKey is 1 only if the column belongs to the primary key index; DefaultValue
            // is the default constraint's text, or NULL if there is none.
            return SqlHelper.GetDataTable(connectionString, @"SELECT c.name AS Name, ty.name AS Type, c.max_length AS Length, c.is_nullable AS IsNullable,
 CAST(CASE WHEN EXISTS(SELECT 1 FROM sys.index_columns ic JOIN sys.indexes i ON i.object_id = ic.object_id AND i.index_id = ic.index_id
  WHERE i.is_primary_key = 1 AND ic.object_id = c.object_id AND ic.column_id = c.column_id) THEN 1 ELSE 0 END AS bit) AS IsPrimaryKey,
 c.is_identity AS IsIdentity, OBJECT_DEFINITION(c.default_object_id) AS DefaultValue, CAST(ep.value AS nvarchar(4000)) AS Remark
FROM sys.columns c JOIN sys.types ty ON ty.user_type_id = c.user_type_id
LEFT JOIN sys.extended_properties ep ON ep.major_id = c.object_id AND ep.minor_id = c.column_id AND ep.name = 'MS_Description'
WHERE c.object_id = OBJECT_ID(@name) ORDER BY c.column_id", System.Data.CommandType.Text, new SqlParameter("@name", tableName)).ToList<FieldMetaModel>();
        }



        public static List<FieldMetaModel> GetViewFieldMetaModelList(string connectionString, string viewName, Action<string, Color> logBar)
        {
            List<FieldMetaModel> lst = GetTableFieldMetaList(connectionString, viewName);
            // Reports the view name with its column count, for example "v_orders: 12", and skips
            // this when no callback is given.
            logBar?.Invoke(viewName + ": " + lst.Count, Color.Black);
            return lst;
        }






        public static List<string> GetViewList(string connectionString)
        {
            return Column(connectionString, "SELECT name FROM sys.views ORDER BY name", null);
        }


        public static JObject GetViewDefineDct(string connectionString)
        {
            return Dct(connectionString, "SELECT name, OBJECT_DEFINITION(object_id) FROM sys.views");
        }






        public static List<string > GetDataBaseList(string connectionString)
        {
            // sys.databases lists every database on the server, whichever database the connection
            // string names.
            return Column(connectionString, "SELECT name FROM sys.databases ORDER BY name", null);
        }







    
        /// <summary>首列值（@name = name）</summary>
        static List<string> Column(string connectionString, string sql, string name)
        {
            // Only the @name parameter is ever bound, and a null name means the query takes no
            // parameters at all.
            var dt = SqlHelper.GetDataTable(connectionString, sql, System.Data.CommandType.Text, name == null ? new SqlParameter[0] : new[] { new SqlParameter("@name", name) });
            // A DBNull in the first column turns into an empty string here rather than null.
            return dt.Rows.Cast<System.Data.DataRow>().Select(r => r[0].ToString()).ToList();
        }

        /// <summary>首列为键、次列为值</summary>
        static JObject Dct(string connectionString, string sql)
        {
            var jObject = new JObject();
            // The first column is the key and the second the value; a DBNull value becomes null,
            // and a repeated key, such as two tables with the same name in different schemas,
            // keeps the last row read.
            foreach (System.Data.DataRow r in SqlHelper.GetDataTable(connectionString, sql, System.Data.CommandType.Text).Rows)
                jObject[(string)r[0]] = r[1] as string;
            return jObject;
        }
    }
}
