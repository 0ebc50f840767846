namespace alvonor
{
    /// <summary>SQL Server 版 MySql_BaseDAL：以 CreateSql 生成的 SQL 增删改</summary>
    public class BaseDAL<T> : BQuery<T> where T : class
    {
    }
}
