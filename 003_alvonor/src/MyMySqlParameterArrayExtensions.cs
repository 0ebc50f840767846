using MySql.Data.MySqlClient;
using System.Collections.Generic;

/// <summary>
/// Extension helpers that read results from a MySqlParameter array after a stored-procedure call.
/// As written, every body ignores its arguments and returns a fixed value.
/// </summary>
public static class MyMySqlParameterArrayExtensions
{
    #region 输出调用参数
    /// <summary>
    /// NoInlining keeps each helper as its own stack frame, so it stays visible in traces and to
    /// reflection-based callers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this List<MySqlParameter> list, string cfg)
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this MySqlParameter[] instance, string ivk)
    {
    }

    #endregion


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this MySqlParameter[] first, string vis = MySqlParameterFactory.ReturnValueParam)
    {

        // Returns true for any input, including a null or empty array. Callers cannot tell success
        // from failure here.
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this MySqlParameter[] ident, string result = MySqlParameterFactory.ErrorInfo)
    {

        // Always null, even when the array holds an "@sError" entry. Callers must handle null
        // error text.
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this MySqlParameter[] task, string pred)
    {
        
        // Always 0, whatever name is asked for.
        return 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetReturnString(this MySqlParameter[] last, string col)
    {
        
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetStringParam(this MySqlParameter[] paras, string second, string control = "")
    {

        // Always null. The control default of an empty string is never returned.
        return null;

    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this MySqlParameter[] instance, string vis, int num_dic = -1)
    {
        
        // Always 0. The num_dic default of -1 is not returned, so 0 does not mean "found".
        return 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object GetParam(this MySqlParameter[] reference, string ivk)
    {
        
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object SetWriter(int endsetup)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool InitWriter()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static object GetWriter(object first, object second)
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ChangeWriter()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ValidateWriter()
    {
    }
}
