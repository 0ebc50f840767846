/*
 * Holds the default parameter names that the MySQL extension methods fall back on when reading a
 * procedure's return code and error text.
 */
using MySql.Data.MySqlClient;
using System.Resources;

public class MySqlParameterFactory
{
    /// <summary>
    /// Because this is a const used as a default argument, its value is copied into each calling
    /// assembly at compile time, so callers must be rebuilt after it changes.
    /// </summary>
    public const string ReturnValueParam = "@nReturn";
    public const string ErrorInfo = "@sError";

    internal static MySqlParameterFactory DefineWriter;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void ViewWriter()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void FindWriter()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool TestWriter()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static MySqlParameterFactory SelectWriter()
    {
        return null;
    }
}
