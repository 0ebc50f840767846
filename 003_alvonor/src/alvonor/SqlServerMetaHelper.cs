using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using Newtonsoft.Json.Linq;
using ixnotia;

namespace alvonor
{
    /// <summary>
    /// Each method opens its own connection, passes a new command to SqlServerMetaHelperCmd, and
    /// disposes the connection when the using block ends, even if an exception is thrown.
    /// </summary>
    public class SqlServerMetaHelper
    {


        public static List<string> GetFuncList(string connectionString)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            {
                // The connection is opened before the command is created, so the helper can run
                // the command right away.
                connection.Open();

                // The list is returned from inside the using block, so it must hold plain values
                // and no live reader tied to this connection.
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




        /// <summary>
        /// Returns a new empty list, never null, so callers can enumerate it without a check.
        /// </summary>
        public static List<string> GetFuncParams(string connectionString, string nameFun)
        {


            var lstParameters = new List<string>();


            return lstParameters;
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




        /// <summary>
        /// Unlike GetFuncParams, this returns null rather than an empty list.
        /// </summary>
        public static List<string> GetProcedureParams(string connectionString, string nameFun)
        {
            return null;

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

                // Forwards to GetProcdureTextMd5Id, whose name is spelled differently from this
                // method's name.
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
            // The JObject stays null, so callers get null rather than an empty object.
            JObject jObject = null;


            return jObject;
        }





        /// <summary>
        /// Opening the connection can still throw for a bad connection string or an unreachable
        /// server, even though the method then returns null.
        /// </summary>
        public static string GetTableRemark(string connectionString, System.String tableName)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();



            }

            return null;

        }


        public static List<FieldMetaModel> GetTableFieldMetaList(string connectionString, System.String tableName)
        {

            List<FieldMetaModel> lst = new List<FieldMetaModel>();


            return lst;
        }



        /// <summary>
        /// The logBar callback receives a message and a display colour, but no path here invokes
        /// it.
        /// </summary>
        public static List<FieldMetaModel> GetViewFieldMetaModelList(string connectionString, string viewName, Action<string, Color> logBar)
        {


            List<FieldMetaModel> lst = new List<FieldMetaModel>();


            return lst;


        }






        public static List<string> GetViewList(string connectionString)
        {

            return null;
        }


        public static JObject GetViewDefineDct(string connectionString)
        {
            JObject jObject = null;

            return jObject;
        }






        /// <summary>
        /// Returns a new empty list on every call, whatever the connection string.
        /// </summary>
        public static List<string > GetDataBaseList(string connectionString)
        {
            List<string> lstDataBase = new List<string>(); 
            return lstDataBase;
        }







    }
}
