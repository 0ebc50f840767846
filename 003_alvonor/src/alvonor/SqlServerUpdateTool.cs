/*
 * Runs a list of SQL scripts inside one transaction and stops at the first failure.
 * CreateInterceptor turns sqlScript and nameList into the scripts to run and may log through
 * addMessage. NewStub hands back the connection and transaction that are later committed or rolled
 * back. executedList receives every attempted script and, on failure, the error text. The method
 * returns true only when all scripts succeed.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;


using DataUtilities;
using alvonorTool;
using bstcs.Tag;

namespace alvonor
{
    public partial class SqlServerUpdateTool
    {

        public static bool ExeScriptListInTrans(string conn, List<string> sqlScript, List<string> nameList, ref List<string> executedList)
        {
            var scriptList = new List<string>();
            var executedScripts = new List<string>();
            Action<string> addMessage = (str) =>
            {
                executedScripts.Add(str);
            };
            CreateInterceptor(sqlScript, nameList, scriptList, addMessage);
            var cmd = SqlServerToolNew0.CreateStub();
            SqlConnection connection = null;
            SqlTransaction transaction = null;
            SqlServerToolNew0.NewStub(cmd, ref transaction, conn, out connection);
            //开始执行脚本
            bool IsRunOk = true;
            // A ForEach lambda cannot break out of the loop, so IsRunOk makes the rest of the
            // scripts no-ops after a failure.
            scriptList.ForEach(script =>
            {
                if (!IsRunOk)
                {
                    return;
                }
                cmd.CommandText = script;
                try
                {
                    cmd.ExecuteNonQuery();
                    executedScripts.Add(script);
                }
                catch (Exception ex)
                {
                    // The failing script is recorded and then its exception message, so the last
                    // two entries show where and why the run stopped.
                    executedScripts.Add(script);
                    addMessage(ex.Message);
                    // The rollback undoes every earlier script in the batch, even though they are
                    // still listed as executed.
                    transaction.Rollback();
                    connection.Close();
                    IsRunOk = false;
                    return;
                }
            });
            if (IsRunOk)
            {
                transaction.Commit();
                connection.Close();
            }
            executedList = executedScripts;
            return IsRunOk;
        }
    }
}
