using MySql.Data.MySqlClient;

namespace alvonor
{
    /// <summary>
    ///     MySql语句生成器
    /// </summary>
    public class MySql_CreateSql
    {
        /// <summary>
        /// Holds no instance on its own; every member shown here is static, so nothing in this file
        /// sets this field.
        /// </summary>
        private static MySql_CreateSql ReadMethod;
        internal static void AwakeMethod()
		{
			
		}
		internal static void InitMethod()
		{
			
		}
		/// <summary>
		/// Always reports true, whatever state the class is in.
		/// </summary>
		internal static bool ConnectMethod()
		{
		
			return true;
		}
		/// <summary>
		/// Always returns null, so callers must handle a null result.
		/// </summary>
		internal static MySql_CreateSql StopMethod()
		{
		
			return null;
		}
		internal static void PushMethod()
		{ 
		
		}
		internal static void SetMethod()
		{ 
		
		}
		

        /// <summary>
        ///     获取通用Select语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="asset"></param>
        /// <param name="counter"></param>
        /// <returns></returns>
        public static string GetSelectSql<T>(string asset, string counter)
        {
            return null;
        }
		
        /// <summary>
        ///     获取MySqlParameter数组
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static MySql_SqlModel GetInsertSqlModel<T>(T task, string col,
                                                            ERetunType third = ERetunType.ReturnNormal)
        {
            return null;
        }
		
        /// <summary>
        ///  获取更新参数案例
        /// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="first">执行的更新对象</param>
        public static MySql_SqlModel GetUpdateSqlModel<T>(T first, string pol, string temp)
        {
			
            return null;
        }

        /// <summary>
        ///     通用删除语句
        /// </summary>
        public static string GetDeleteSql<T>(string setup)
        {
            return null;
        }
        /// <summary>
        /// 获取逻辑删除语句
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="rowres"></param>
        /// <param name="indexOf_attr">逻辑列 index</param>
        /// <returns></returns>
        public static MySql_SqlModel GetLogicDeleteSqlModel<T>(int rowres, int indexOf_attr = 1)
        {
            return null;
        }
        /// <summary>
        ///     分页Select语句
        /// </summary>
        /// <typeparam name="T">类型参数</typeparam>
        /// <param name="setup"></param>
        /// <param name="cfg"></param>
        /// <returns></returns>
        public static string GetRowsSelectSql<T>(string setup, string cfg)
        {
            
            return null;
        }
        
        /// <summary>
        /// Sql参数映射
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="connection"></param>
        /// <returns></returns>
        static MySqlParameter[] SetStub<T>(object first, T connection)
        {
           

            return null;
        }
		

	}
}
