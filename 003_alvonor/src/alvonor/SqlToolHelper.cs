/*
 * Runs SQL Server commands and turns their results into strings, integers, first-column lists or
 * typed objects. Each call builds its command with CreateCommand and fills the text, type and
 * parameters with PrepareCommand before executing. Row-to-object mapping goes through
 * DataUtilities.EntityBase.GetEntityListByDataReader, which also reports the reader's column list.
 * The overloads without an out list call the overloads that have one and drop that list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using bstmsg;
using alvonorTool;
using System.Text;
using bstcs.Tag;

namespace alvonor
{
    public partial class SqlToolHelper
    {
        /// <summary>
        /// 返回第一个值
        /// </summary>
        public static string GetStringValue(string connectionString, string comText, CommandType cmdtype, params SqlParameter[] cmdParms)
        {
            string val = "";
            SqlCommand cmd = SqlToolHelper.CreateCommand(connectionString);
            try
            {
                PrepareCommand(cmd, comText, cmdtype, cmdParms);
                // Convert.ToString turns a null result (no rows) or DBNull into "", so callers
                // cannot tell these apart from an actual empty string.
                val = Convert.ToString(cmd.ExecuteScalar());
                // Clearing detaches the caller's SqlParameter objects, since a parameter can
                // belong to only one command's collection. This step runs only when execution
                // succeeds.
                cmd.Parameters.Clear();
            }
            finally
            {
                // The connection is released in finally, so a failure in PrepareCommand or
                // ExecuteScalar still frees it.
                cmd.Connection.Dispose();
            }
            return val;

        }

        /// <summary>
        /// 返回第一个值
        /// </summary>
        public static int GetInt32Value(string connectionString, string comText, CommandType cmdtype, params SqlParameter[] cmdParms)
        {

            int val = 0;
            string comStr = GetStringValue(connectionString, comText, cmdtype, cmdParms);
            try
            {
                // Any conversion failure returns 0. For example, "" (no row or NULL), "abc" and
                // "3000000000" (overflow) all give 0, which is indistinguishable from a real 0.
                val = Convert.ToInt32(comStr);
            }
            catch { }
            return val;

        }
 
        public static List<string> GetStringValueList(string connectionString, string cmd, CommandType cmdtype, params SqlParameter[] cmdParms)
        {
            List<string> dataset = new List<string>();
            try
            {
                // The using block closes the connection even when reading throws. The catch that
                // follows only rethrows.
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    SqlCommand command = conn.CreateCommand();
                    PrepareCommand(command, cmd, cmdtype, cmdParms);
                    using (SqlDataReader sdr = command.ExecuteReader())
                    {
                        while (sdr.Read())
                        {
                            // GetString requires a non-NULL string column, so a NULL or numeric
                            // first column throws instead of being skipped.
                            dataset.Add(sdr.GetString(0));
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return dataset;

        }

        /// <summary>
        /// 执行并返回第一列值
        /// </summary>
        public static List<int> GetInt32ValueList(string connectionString, string cmd, CommandType cmdtype, params SqlParameter[] cmdParms)
        {
            List<int> dataset = new List<int>();
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    SqlCommand command = conn.CreateCommand();
                    PrepareCommand(command, cmd, cmdtype, cmdParms);
                    using (SqlDataReader sdr = command.ExecuteReader())
                    {
                        while (sdr.Read())
                        {
                            // GetInt32 needs an exact int column. A NULL value, or a bigint or
                            // smallint column, throws here.
                            dataset.Add(sdr.GetInt32(0));
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }

            return dataset;

        } 

        /// <summary>
        /// 返回对象列表
        /// </summary>
        public static List<T> GetModelListBySql<T>(string connectionString,string selectSql, CommandType cmdtype, SqlParameter[] cmdParms,string selectWhereSql)
        {
            List<string> columnList = new List<string>();

            // The empty list made above is replaced by the out argument.
            List<T> list = GetModelListBySql<T>(connectionString, selectSql, cmdtype, cmdParms, selectWhereSql, out columnList);

            return list;

        }

        /// <summary>
        /// 返回对象列表
        /// </summary>
        public static List<T> GetModelListByProc<T>(string connectionString, string selectSql, CommandType cmdtype, SqlParameter[] cmdParms, string selectWhereSql)
        {
            List<string> columnList = new List<string>();

            List<T> list = GetModelListByProc<T>(connectionString, selectSql, cmdtype, cmdParms, selectWhereSql, out columnList);

            return list;

        }

        public static T GetModelBySql<T>(string connectionString, string selectSql, CommandType cmdtype, SqlParameter[] cmdParms, string selectWhereSql)
        {

            List<string> columnList = new List<string>();

            T info = GetModelBySql<T>(connectionString, selectSql, cmdtype, cmdParms, selectWhereSql, out columnList);

            return info;
        }


        public static List<string> GetReaderColumns(SqlDataReader rd)
        {
            List<string> columnList = new List<string>();

            for (int i = 0; i < rd.FieldCount; i++)
            { 
                // Names are lowercased and kept in ordinal order, so "UserName" becomes
                // "username".
                columnList.Add(rd.GetName(i).ToLower()); 
            }
            return columnList;

        }


        /// <summary>
        /// 返回对象列表
        /// </summary>
        public static List<T> GetModelListBySql<T>(string connectionString,string selectSql, CommandType cmdtype, SqlParameter[] cmdParms, string selectWhereSql, out List<string> columnList)
        {
            SqlCommand cmd = SqlToolHelper.CreateCommand(connectionString);
            PrepareCommand(cmd, selectSql, cmdtype, cmdParms);

            // CloseConnection ties the connection's lifetime to the reader, so closing the reader
            // below also closes the connection.
            SqlDataReader rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
             
            Type TConvert = typeof(T);
               
            List<T> list =   DataUtilities.EntityBase.GetEntityListByDataReader<T>(rd, TConvert, out columnList);
          
               

            rd.Close();
            // This clears parameters the same way as in GetStringValue, so the caller's
            // SqlParameter array can be reused.
            cmd.Parameters.Clear();
            cmd = null;

            return list;

        }

        /// <summary>
        /// 返回对象列表
        /// </summary>
        public static List<T> GetModelListByProc<T>(string connectionString, string selectSql, CommandType cmdtype, SqlParameter[] cmdParms, string selectWhereSql, out List<string> columnList)
        {
            SqlCommand cmd = SqlToolHelper.CreateCommand(connectionString);
            PrepareCommand(cmd, selectSql, cmdtype, cmdParms); 

            // The body is the same as GetModelListBySql. The stored-procedure behaviour comes only
            // from the cmdtype the caller passes.
            SqlDataReader rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);

            Type TConvert = typeof(T);

            List<T> list = DataUtilities.EntityBase.GetEntityListByDataReader<T>(rd, TConvert, out columnList);

            rd.Close();
            cmd.Parameters.Clear();
            cmd = null;

            return list;

        }


        public static T GetModelBySql<T>(string connectionString, string selectSql, CommandType cmdtype, SqlParameter[] cmdParms, string selectWhereSql, out List<string> columnList)
        {
            SqlCommand cmd = SqlToolHelper.CreateCommand(connectionString);
            PrepareCommand(cmd, selectSql, cmdtype, cmdParms);
            SqlDataReader rd = cmd.ExecuteReader(CommandBehavior.CloseConnection);
            Type TConvert = typeof(T);
             
            // All rows are read and mapped even though only the first one is returned.
            List<T> list = DataUtilities.EntityBase.GetEntityListByDataReader<T>(rd, TConvert, out columnList);


            rd.Close();
            cmd.Parameters.Clear();
            cmd = null;

            // When there are no rows, the result is default(T): null for reference types and
            // zero-like for value types.
            T info = default(T);

            if (list.Count > 0)
            {
                info = list[0];
            }
            return info;
        }

    }
}
