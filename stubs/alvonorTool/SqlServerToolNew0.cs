// Stands in for the maker's alvonorTool library: SQL Server command/transaction setup.
using System.Data.SqlClient;

namespace alvonorTool
{
    public class SqlServerToolNew0
    {
        public static SqlCommand CreateStub()
        {
            return new SqlCommand();
        }

        /// <summary>打开 conn，开启事务并挂到 cmd 上</summary>
        public static void NewStub(SqlCommand cmd, ref SqlTransaction trans, string conn, out SqlConnection connection)
        {
            connection = new SqlConnection(conn);
            connection.Open();
            trans = connection.BeginTransaction();
            cmd.Connection = connection;
            cmd.Transaction = trans;
        }
    }
}
