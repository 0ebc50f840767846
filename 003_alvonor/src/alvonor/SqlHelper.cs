/*
 * Static helpers over SqlClient. PrepareCommand builds a command on a given connection or on one
 * made from a connection string, opening it if it is closed. Methods that take a string dispose
 * both the command and the connection, while ExecuteReader leaves the caller's connection open.
 * Transactions go through the private ExecuteTrans<T>, which commits when the callback returns and
 * otherwise rolls back, swallows the exception and returns default, which is false for the bool
 * overloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using alvonor.Logic;




namespace alvonor
{
    /// <summary>
    /// SqlHelper
    /// </summary>
    public class SqlHelper
    {
        public static bool ExecuteTrans(string i, List<string> reg)
        {
            // Each string runs as plain text with no parameters.
            return ExecuteTrans(i, reg.ConvertAll(sql => new CommandInfo(sql, false)));
        }

        public static bool ExecuteTrans(string v, List<CommandInfo> pred)
        {
            return ExecuteTrans(v, cmd =>
            {
                foreach (var info in pred)
                {
                    cmd.CommandText = info.CommandText;
                    cmd.CommandType = info.IsProc ? CommandType.StoredProcedure : CommandType.Text;
                    // One command is reused for every step. Clearing the parameters before and
                    // after each statement keeps parameters from carrying over, and frees each
                    // SqlParameter so it can be added to another command later.
                    cmd.Parameters.Clear();
                    if (info.Paras != null) ((SqlCommand)cmd).Parameters.AddRange(info.Paras);
                    cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                }
                return true;
            });
        }

        /// <summary>
        /// 在 config 连接上开事务执行 selection；出错回滚并返回 default(T)
        /// </summary>
        static T ExecuteTrans<T>(object config, Func<IDbCommand, T> selection)
        {
            using (var conn = new SqlConnection((string)config))
            {
                conn.Open();
                var trans = conn.BeginTransaction();
                try
                {
                    // Every statement in the callback shares this command, connection and
                    // transaction.
                    T result = selection(new SqlCommand { Connection = conn, Transaction = trans });
                    trans.Commit();
                    return result;
                }
                catch
                {
                    trans.Rollback();
                    // The exception is not rethrown, so callers only see false or default.
                    return default(T);
                }
            }
        }

        public static bool ExecuteTransSimple(string config, Action<IDbCommand, SqlModel> second, string field = "")
        {
            return ExecuteTrans(config, cmd =>
            {
                var model = new SqlModel();
                // The callback fills SqlModel's Sql and Sp, and exactly one statement is then
                // executed in the transaction.
                second(cmd, model);
                cmd.CommandText = model.Sql;
                if (model.Sp != null) ((SqlCommand)cmd).Parameters.AddRange(model.Sp);
                cmd.ExecuteNonQuery();
                return true;
            });
        }

        public static bool TryConnect(string init, ref string map)
        {
            try
            {
                using (var conn = new SqlConnection(init)) conn.Open();
                return true;
            }
            catch (Exception ex)
            {
                // On failure map receives the exception message. On success map is left as it was.
                map = ex.Message;
                return false;
            }
        }

        public static int ExecuteNonQuery(string def, string ord, CommandType state, params SqlParameter[] vparams)
        {
            // A timeout of 0 keeps the command's default.
            return ExecuteNonQueryEx(def, 0, ord, state, vparams);
        }

        /// <summary>positionvisitor: 命令超时秒数，0 为默认</summary>
        public static int ExecuteNonQueryEx(string asset, int positionvisitor, string consumer, CommandType attr2, params SqlParameter[] vparams)
        {
            using (var cmd = PrepareCommand(asset, consumer, attr2, positionvisitor, vparams))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        public static object ExecuteScalar(string setup, string col, CommandType helper, params SqlParameter[] vparams)
        {
            using (var cmd = PrepareCommand(setup, col, helper, 0, vparams))
            using (cmd.Connection)
                return cmd.ExecuteScalar();
        }

        public static SqlDataReader ExecuteReader(SqlConnection instance, string map, CommandType dir, params SqlParameter[] vparams)
        {
            // The caller owns both the connection and the returned reader and must close them.
            return PrepareCommand(instance, map, dir, 0, vparams).ExecuteReader();
        }

        public static DataTable GetDataTable(string item, string map, CommandType comp, params SqlParameter[] vparams)
        {
            DataSet ds = GetDataSet(item, map, comp, vparams);
            // When the query returns no result set, an empty DataTable is returned instead of
            // null.
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        public static DataSet GetDataSet(string spec, string connection, CommandType util, params SqlParameter[] vparams)
        {
            using (var cmd = PrepareCommand(spec, connection, util, 0, vparams))
            using (cmd.Connection)
            {
                var ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds);
                // Detaching the parameters lets the caller reuse the same SqlParameter objects on
                // another command.
                cmd.Parameters.Clear();
                return ds;
            }
        }

        /// <summary>
        /// spec: 连接串或已有 SqlConnection（未打开则打开）；cfg2: 超时秒数
        /// </summary>
        static SqlCommand PrepareCommand(object spec, object map, CommandType third, object cfg2, params SqlParameter[] vparams)
        {
            // spec is either an existing SqlConnection or a connection string, and any other type
            // fails on the cast.
            var conn = spec as SqlConnection ?? new SqlConnection((string)spec);
            var cmd = new SqlCommand((string)map, conn) { CommandType = third };
            // cfg2 must be a boxed int; values of zero or less keep the default timeout.
            if ((int)cfg2 > 0) cmd.CommandTimeout = (int)cfg2;
            if (vparams != null) cmd.Parameters.AddRange(vparams);
            if (conn.State != ConnectionState.Open) conn.Open();
            return cmd;
        }
    }
}
