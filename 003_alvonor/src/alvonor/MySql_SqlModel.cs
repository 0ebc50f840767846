/*
 * Holds one command's text, CommandType and parameter array, the unit that MySql_CreateSql
 * produces and MySqlHelperEx.ExecuteTransSimple executes. Setting fills all three at once.
 */
using System.Data;
using MySql.Data.MySqlClient;

namespace alvonor
{
    /// <summary>
    ///     批处理执行Sql info
    /// </summary>
    public class MySql_SqlModel
    {
        private string m_Exception;
		private CommandType _Status;
		private MySqlParameter[] _Property;
		internal static MySql_SqlModel OrderMethod;
        public string CommandText
        {
            get { return m_Exception; }
            set { m_Exception = value; }
        }

        public CommandType CommandType
        {
            get { return _Status; }
            set { _Status = value; }
        }

        public MySqlParameter[] ParameterArray
        {
            get { return _Property; }
            set { _Property = value; }
        }

		
		public void Setting(string task, CommandType caller, params MySqlParameter[] vParams)
		{
			CommandText = task;
			CommandType = caller;
			// Called with no extra arguments, params gives an empty array, not null; passing null
			// explicitly stores null, which ExecuteTransSimple skips.
			ParameterArray = vParams;
		}
		internal static bool RunMethod()
		{
		
			return true;
		}
		internal static MySql_SqlModel RateMethod()
		{
		
			return null;
		}
        /// <summary>
        /// Calls to Print are dropped from callers compiled without DEBUG or TRACE defined.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.Conditional("TRACE")]
        public void Print()
        {
 
        }
		internal static object ListMethod(int endsetup)
		{
		
			return null;
		}
		internal static void DisableMethod()
		{ 
		
		}
		internal static void ExcludeMethod()
		{ 
		
		}
		internal static void CompareMethod()
		{ 
		
		}
		internal static void PopMethod()
		{
			
        }
    }
}
