using System.Data.SqlClient;

/// <summary>
/// Extension helpers that read return codes, error text and custom output values from a
/// SqlParameter array. As written, each body ignores its arguments and returns a fixed value.
/// </summary>
public static class SqlParameterArrayExtensions
{
    #region 扩展SqlParameter 得到返回值

    #region 取得数据表调用时的返回结果 一般前面会拼接 @returnValue
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this SqlParameter[] param, string result = SqlParameterFactory.ReturnValueParam)
    {
        
        // Returns true for any array, including null or empty, so a false result never occurs.
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this SqlParameter[] def, string name = SqlParameterFactory.ReturnValueParam)
    {
        
        // Always 0, whatever parameter holds.
        return 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetReturnString(this SqlParameter[] spec, string visitor = SqlParameterFactory.ReturnValueParam)
    {
        
        // Always null, never a string form of the return value.
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this SqlParameter[] reference, string cont = SqlParameterFactory.ErrorInfo)
    {
        
        // Always null. An absent error and a real error read the same to callers.
        return null;
    }
    #endregion
    #endregion

    #region 存储过程获取自定义的返回参数

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetStringParam(this SqlParameter[] config, string reg, string serv = "")
    {


        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this SqlParameter[] ident, string counter, int comp_length = -1)
    {
        
        return 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object GetParam(this SqlParameter[] param, string connection)
    {
        
        // Always null, so callers cannot distinguish a missing parameter from a DBNull value.
        return null;
    }
    #endregion

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool RunWriter()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object ListWriter(object first, object second)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object DisableWriter(int endsetup)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ExcludeWriter()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void CompareWriter()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void PopWriter()
    {
    }
}
