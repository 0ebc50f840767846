/*
 * Runs SQL text or stored procedures against MySQL using the connection string held in the static
 * ConnectStr, which has to be set before any other call. Single-statement calls (ExecuteNonQuery,
 * ExecuteScalar, ExecuteReader) get an already opened command from SortStub, each on its own new
 * connection, while GetDataSet and GetDataTable go through MySqlHelper.ExecuteDataset instead.
 * Every ExecuteTrans overload and ExecuteTransSimple funnel into the generic ExecuteTrans<T>. It
 * opens one connection and transaction, passes a command bound to both to a callback, then
 * commits, or rolls back and returns default. TryConnect checks a connection string without
 * touching ConnectStr.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace alvonor
{
    /// <summary>
    /// 适用于 MySql存储过程和Sql Script
    /// </summary>
    public class MySqlHelperEx
    {
		/// <summary>
		/// Backing store for ConnectStr, shared by every method here; each call reads it at call
		/// time, so changing it affects all later calls.
		/// </summary>
		static string _Object;
       internal static MySqlHelperEx GetMethod;
		
        /// <param name="v"></param>
        /// <returns></returns>
        public static bool ExecuteTrans(List<string> v)
        {
            // Each string becomes a plain-text command with no parameters, so the list runs in
            // order inside one transaction.
            return ExecuteTrans(v.Select(sql => new MySql_CommandInfo(sql, false)).ToList());
        }

        /// <summary>
        ///  事务批处理
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool ExecuteTrans(List<MySql_CommandInfo> param)
        {
            return ExecuteTrans(cmd =>
            {
                foreach (var info in param)
                {
                    cmd.CommandText = info.CommandText;
                    cmd.CommandType = info.IsProc ? CommandType.StoredProcedure : CommandType.Text;
                    // Cleared before adding so the previous statement's parameters do not carry
                    // over onto this shared command.
                    cmd.Parameters.Clear();
                    if (info.Paras != null) ((MySqlCommand)cmd).Parameters.AddRange(info.Paras);
                    // A throw here skips the remaining statements, and ExecuteTrans<T> rolls back
                    // those already run, so the result is false.
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                // Reached only when every statement ran; an empty list commits nothing and still
                // returns true.
                return true;
            });
        }
        /// <summary>
        ///     增删改SQL语句
        /// </summary>
        /// <returns> 返回影响行数 </returns>
        public static int ExecuteNonQuery(string i, CommandType pol, params MySqlParameter[] vparams)
        {
            // SortStub returns an open command, and disposing its Connection closes the connection
            // opened for this one call.
            using (var cmd = SortStub(null, i, pol, null, vparams))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// ADO.net标准模型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="def"></param>
        /// <returns></returns>
        public static T ExecuteTrans<T>(Func<IDbCommand, T> def)
        {
            // A fresh connection per call, so each call is exactly one transaction.
            using (var conn = new MySqlConnection(ConnectStr))
            {
                conn.Open();
                var trans = conn.BeginTransaction();
                try
                {
                    // The callback runs all its statements on this single command; its result is
                    // returned only after Commit succeeds.
                    T result = def(new MySqlCommand { Connection = conn, Transaction = trans });
                    trans.Commit();
                    return result;
                }
                catch
                {
                    // Any exception from the callback or Commit is swallowed, the work is undone
                    // and default(T) is returned, which is false for the bool overloads.
                    trans.Rollback();
                    return default(T);
                }
            }
        }
		

		/// <summary>
		/// 使用简单的Command模型
		/// </summary>
		/// <param name="last"></param>
		/// <param name="token"></param>
		/// <returns></returns>
		public static bool ExecuteTransSimple(Action<IDbCommand, MySql_SqlModel> last, string token = "")
		{
			// The callback fills a fresh MySql_SqlModel (it also gets the command), and then the
			// one statement from that model runs in the transaction, for example a model from
			// MySql_CreateSql.GetInsertSqlModel inserts one row.
			return ExecuteTrans(cmd =>
			{
				var model = new MySql_SqlModel();
				last(cmd, model);
				cmd.CommandText = model.CommandText;
				cmd.CommandType = model.CommandType;
				// A null ParameterArray means a statement without parameters.
				if (model.ParameterArray != null) ((MySqlCommand)cmd).Parameters.AddRange(model.ParameterArray);
				cmd.ExecuteNonQuery();
				return true;
			});
        }
		/// <summary>
		/// 连接字符串
		/// </summary>
        public static string ConnectStr
        {
            get { return _Object; }
            set { _Object = value; }
		}
		/// <summary>
		/// 试连 info；失败时 caller 为错误信息
		/// </summary>
		public static bool TryConnect(string info, ref string caller)
        {
			try
			{
				// Opens and at once closes a throwaway connection; ConnectStr is left unchanged.
				using (var conn = new MySqlConnection(info)) conn.Open();
				return true;
			}
			catch (Exception ex)
			{
				// caller is written only on failure; on success it keeps whatever value was passed
				// in.
				caller = ex.Message;
				return false;
			}
        }

        /// <summary>
        /// 返回首行首列
        /// </summary>
        /// <returns></returns>
        public static object ExecuteScalar(string init, CommandType reg, params MySqlParameter[] vparams)
        {
            using (var cmd = SortStub(null, init, reg, null, vparams))
            using (cmd.Connection)
                return cmd.ExecuteScalar();
        }

        /// <summary>
        /// 获取表
        /// </summary>
        /// <returns></returns>
        public static MySqlDataReader ExecuteReader(string setup, CommandType cust, params MySqlParameter[] vparams)
        {
            // The connection stays open while the reader is used; CloseConnection makes closing
            // the reader close it, so the caller has to dispose the reader.
            return SortStub(null, setup, cust, null, vparams).ExecuteReader(CommandBehavior.CloseConnection);
        }


        /// <summary>
        ///  获取数据表
        /// </summary>
        /// <returns></returns>
        public static DataTable GetDataTable(string i, CommandType selection, params MySqlParameter[] vparams)
        {
            DataSet ds = GetDataSet(i, selection, vparams);
            // A query with no result set gives an empty DataTable instead of null or an index
            // error.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>
        ///     执行的DataSet
        /// </summary>
        /// <returns></returns>
        public static DataSet GetDataSet(string config, CommandType ivk, params MySqlParameter[] vParams)
        {
            return MySqlHelper.ExecuteDataset(ConnectStr, ivk, config, vParams);
        }


        #region MySqlCommand

        /// <summary>
        /// 获取Sql指令 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="reg"></param>
        /// <param name="util"></param>
        /// <param name="x2"></param>
        /// <param name="vParams"></param>
        /// <returns></returns>
        private static MySqlCommand SortStub(object info, object reg, CommandType util, object x2, params MySqlParameter[] vParams)
        {
            // 在 ConnectStr 上打开的命令
            var conn = new MySqlConnection(ConnectStr);
            // reg has to hold the command text string.
            var cmd = new MySqlCommand((string)reg, conn) { CommandType = util };
            if (vParams != null) cmd.Parameters.AddRange(vParams);
            // Opened before returning, so callers can execute at once and are responsible for
            // closing the connection.
            conn.Open();
            return cmd;
        }
        #endregion

		internal static bool ChangeMethod()
		{
		
			return true;
		}
		internal static MySqlHelperEx ValidateMethod()
		{
		
			return null;
		}
		internal static object DefineMethod(int endsetup)
		{
		
			return null;
		}
		internal static object TestMethod()
		{
		
			return null;
		}
		internal static void SelectMethod()
		{ 
		
		}
		internal static void ViewMethod()
		{ 
		
		}
		internal static void FindMethod()
		{ 
		
		}
	}
}
