/*
 * Extracts typed results from a SqlParameter array after a stored-procedure call. GetParam finds a
 * parameter by name, ignoring leading '@' characters and letter case. GetStringParam and
 * GetInt32Param turn a missing or DBNull value into a default. The GetReturn* and GetErrorInfo
 * wrappers supply SqlParameterFactory's names and a default of 0 or empty text. The methods share
 * no state and need no call order.
 */
using System.Data.SqlClient;

/// <summary>
/// Extension helpers that read return codes, error text and custom output values from a
/// SqlParameter array (names with or without '@', any case).
/// </summary>
public static class SqlParameterArrayExtensions
{
    #region 扩展SqlParameter 得到返回值

    #region 取得数据表调用时的返回结果 一般前面会拼接 @returnValue
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this SqlParameter[] param, string result = SqlParameterFactory.ReturnValueParam)
    {
        // Goes through GetReturnInt, so a missing or DBNull return value counts as 0 and gives
        // false; a return of 2 gives true and -1 gives false.
        return param.GetReturnInt(result) > 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this SqlParameter[] def, string name = SqlParameterFactory.ReturnValueParam)
    {
        return def.GetInt32Param(name, 0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetReturnString(this SqlParameter[] spec, string visitor = SqlParameterFactory.ReturnValueParam)
    {
        // With no name given, this reads the return-value parameter as text, so an integer return
        // of 3 comes back as "3" and a missing one as empty text.
        return spec.GetStringParam(visitor);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this SqlParameter[] reference, string cont = SqlParameterFactory.ErrorInfo)
    {
        return reference.GetStringParam(cont);
    }
    #endregion
    #endregion

    #region 存储过程获取自定义的返回参数

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetStringParam(this SqlParameter[] config, string reg, string serv = "")
    {
        object v = config.GetParam(reg);
        // The fallback is empty text rather than null, so callers can use the result without a
        // null check unless they pass null as the default.
        return v == null || v is System.DBNull ? serv : v.ToString();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this SqlParameter[] ident, string counter, int comp_length = -1)
    {
        object v = ident.GetParam(counter);
        // Without an explicit default, an absent parameter reads as -1, which lets callers tell it
        // apart from a real 0; a non-numeric value makes Convert.ToInt32 throw.
        return v == null || v is System.DBNull ? comp_length : System.Convert.ToInt32(v);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object GetParam(this SqlParameter[] param, string connection)
    {
        // A null input is treated as an empty array. Names are compared after trimming every
        // leading '@', using an ordinal case-insensitive match, so "RETURNVALUE" matches
        // "@returnValue". The first match is returned.
        foreach (SqlParameter p in param ?? new SqlParameter[0])
            if (string.Equals(p.ParameterName.TrimStart('@'), connection.TrimStart('@'), System.StringComparison.OrdinalIgnoreCase))
                return p.Value;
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
