/*
 * Builds SQL strings and MySql_SqlModel objects for an entity type T, taking table and primary-key
 * names from ReflectionModelAttr and column names from T's public properties. Parameters come from
 * SetStub, which calls the ToModel2Mysql extension with a prefix such as "@". The generated SQL
 * assumes each parameter is named prefix plus property name. The models carry text, command type
 * and parameters together for MySqlHelperEx.ExecuteTransSimple. The plain strings leave
 * placeholders such as @id, @PAGEFIRST and @PAGEINDEX for the caller to supply.
 */
using System.Data;
using System.Linq;
using MySql.Data.MySqlClient;

namespace alvonor
{
    /// <summary>
    ///     MySql语句生成器
    /// </summary>
    public class MySql_CreateSql
    {
        private static MySql_CreateSql ReadMethod;
        internal static void AwakeMethod()
		{
			
		}
		internal static void InitMethod()
		{
			
		}
		internal static bool ConnectMethod()
		{
		
			return true;
		}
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
            // asset 为空则 SELECT @fd1 FROM 表；@fd1 换成全部列，counter 为条件
            string sql = string.IsNullOrEmpty(asset) ? "SELECT @fd1 FROM " + ReflectionModelAttr.GetTableName(typeof(T)) : asset;
            // @fd1 is replaced even inside a caller-supplied asset; e.g. for a class with
            // properties Id and Name, an empty asset and counter "Id = 1" give SELECT Id, Name
            // FROM the mapped table WHERE Id = 1.
            sql = sql.Replace("@fd1", string.Join(", ", typeof(T).GetProperties().Select(p => p.Name)));
            // A whitespace-only counter counts as no condition.
            return string.IsNullOrWhiteSpace(counter) ? sql : sql + " WHERE " + counter;
        }
		
        /// <summary>
        ///     获取MySqlParameter数组
        /// </summary>
        /// <typeparam name="T"></typeparam>
        public static MySql_SqlModel GetInsertSqlModel<T>(T task, string col,
                                                            ERetunType third = ERetunType.ReturnNormal)
        {
            // col 为参数前缀（如 "@"）；主键（自增）以外的列；ReturnLastId 时取回新 id
            string pk = ReflectionModelAttr.GetPriName(typeof(T));
            // Drops the primary-key parameter so the database assigns the key; e.g. with col "@"
            // and key Id, @Id is removed.
            var prms = SetStub(col, task).Where(p => p.ParameterName != col + pk).ToArray();
            var model = new MySql_SqlModel();
            // Columns are the parameter names with the prefix cut off, so columns and values stay
            // in the same order: @Name, @Age give (Name, Age) VALUES (@Name, @Age). With
            // ReturnLastId the appended SELECT makes a scalar read of the batch yield the new id.
            model.Setting("INSERT INTO " + ReflectionModelAttr.GetTableName(typeof(T)) + " (" + string.Join(", ", prms.Select(p => p.ParameterName.Substring(col.Length)))
                + ") VALUES (" + string.Join(", ", prms.Select(p => p.ParameterName)) + ")" + (third == ERetunType.ReturnLastId ? "; SELECT LAST_INSERT_ID();" : ""), CommandType.Text, prms);
            return model;
        }
		
        /// <summary>
        ///  获取更新参数案例
        /// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="first">执行的更新对象</param>
        public static MySql_SqlModel GetUpdateSqlModel<T>(T first, string pol, string temp)
        {
            // temp 为条件，空则按主键
            string pk = ReflectionModelAttr.GetPriName(typeof(T));
            // All parameters, key included, are kept because the default WHERE clause uses the key
            // parameter.
            var prms = SetStub(pol, first);
            var model = new MySql_SqlModel();
            // SET covers every property except the key; e.g. Id and Name with pol "@" give UPDATE
            // table SET Name = @Name WHERE Id = @Id, and a non-blank temp replaces only the key
            // condition.
            model.Setting("UPDATE " + ReflectionModelAttr.GetTableName(typeof(T)) + " SET " + string.Join(", ", typeof(T).GetProperties().Where(p => p.Name != pk).Select(p => p.Name + " = " + pol + p.Name))
                + " WHERE " + (string.IsNullOrWhiteSpace(temp) ? pk + " = " + pol + pk : temp), CommandType.Text, prms);
            return model;
        }

        /// <summary>
        ///     通用删除语句
        /// </summary>
        public static string GetDeleteSql<T>(string setup)
        {
            // setup 为条件，空则按主键 @id
            return "DELETE FROM " + ReflectionModelAttr.GetTableName(typeof(T)) + " WHERE " + (string.IsNullOrWhiteSpace(setup) ? ReflectionModelAttr.GetPriName(typeof(T)) + " = @id" : setup);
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
            var model = new MySql_SqlModel();
            // Soft delete: sets iSys_IsDeleted to indexOf_attr (default 1) on the row whose key
            // equals rowres, e.g. rowres 5 binds @id 5 and @flag 1.
            model.Setting("UPDATE " + ReflectionModelAttr.GetTableName(typeof(T)) + " SET iSys_IsDeleted = @flag WHERE " + ReflectionModelAttr.GetPriName(typeof(T)) + " = @id",
                CommandType.Text, new MySqlParameter("@flag", indexOf_attr), new MySqlParameter("@id", rowres));
            return model;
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
            // 第 @PAGEFIRST 至 @PAGEINDEX 行（按主键倒序）
            return "SELECT * FROM (SELECT t3.*, ROW_NUMBER() OVER (ORDER BY " + ReflectionModelAttr.GetPriName(typeof(T)) + " DESC) AS rowNumber FROM ("
                + GetSelectSql<T>(setup, cfg) + ") t3) t4 WHERE t4.rowNumber BETWEEN @PAGEFIRST AND @PAGEINDEX";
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
            // first is cast to string and used as the parameter-name prefix for every property of
            // connection.
            return connection.ToModel2Mysql((string)first).ToArray();
        }
		

	}
}
