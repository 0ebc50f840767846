/*
 * Reads typed results back out of a MySqlParameter array after a stored-procedure call, and traces
 * the parameters for debugging. Each typed getter goes through GetParam's name lookup.
 * GetStringParam or GetInt32Param then maps a missing or DBNull value to a default, and the
 * GetReturn* and GetErrorInfo wrappers fix that default and the MySqlParameterFactory names. No
 * state is shared, so the order of calls does not matter.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;

/// <summary>
/// Extension helpers that read results from a MySqlParameter array after a stored-procedure call
/// (names with or without '@', any case).
/// </summary>
public static class MyMySqlParameterArrayExtensions
{
    #region 输出调用参数
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this List<MySqlParameter> list, string cfg)
    {
        // Copies the list to an array so both overloads share one loop; a null list throws here
        // before anything is traced.
        list.ToArray().PrintCallParams(cfg);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void PrintCallParams(this MySqlParameter[] instance, string ivk)
    {
        // Writes one trace line per parameter: prefix "call" with @nReturn holding 1 gives "call
        // @nReturn = 1".
        foreach (MySqlParameter p in instance)
            System.Diagnostics.Trace.WriteLine(ivk + " " + p.ParameterName + " = " + p.Value);
    }

    #endregion


    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static bool GetReturnBool(this MySqlParameter[] first, string vis = MySqlParameterFactory.ReturnValueParam)
    {
        // The default of 0 makes a missing or DBNull value false; only values above zero are true,
        // so 0 and -1 both give false.
        return first.GetInt32Param(vis, 0) > 0;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetErrorInfo(this MySqlParameter[] ident, string result = MySqlParameterFactory.ErrorInfo)
    {
        return ident.GetStringParam(result);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetReturnInt(this MySqlParameter[] task, string pred)
    {
        return task.GetInt32Param(pred, 0);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetReturnString(this MySqlParameter[] last, string col)
    {
        return last.GetStringParam(col);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static string GetStringParam(this MySqlParameter[] paras, string second, string control = "")
    {
        object v = paras.GetParam(second);
        // Non-null values become text through ToString, so a numeric 5 comes back as "5".
        return v == null || v is System.DBNull ? control : v.ToString();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static int GetInt32Param(this MySqlParameter[] instance, string vis, int num_dic = -1)
    {
        object v = instance.GetParam(vis);
        // Convert.ToInt32 throws on text like "abc" or on values beyond the Int32 range; the
        // default covers only absent or DBNull values.
        return v == null || v is System.DBNull ? num_dic : System.Convert.ToInt32(v);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static object GetParam(this MySqlParameter[] reference, string ivk)
    {
        // A null array acts as empty. Trimming every leading '@' from both names lets "nreturn"
        // match "@nReturn". The first match wins, and no match gives null.
        foreach (MySqlParameter p in reference ?? new MySqlParameter[0])
            if (string.Equals(p.ParameterName.TrimStart('@'), ivk.TrimStart('@'), System.StringComparison.OrdinalIgnoreCase))
                return p.Value;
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
