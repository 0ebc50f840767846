/*
 * Defines the default names that SqlParameterArrayExtensions uses to find the return-value and
 * error-text parameters in a SqlParameter array.
 */
using System.Data.SqlClient;

public class SqlParameterFactory
{
    public const string ReturnValueParam = "@returnValue";
    /// <summary>
    /// GetErrorInfo reads this parameter as text, giving empty text when it is absent or DBNull.
    /// </summary>
    public const string ErrorInfo = "@ErrorInfo";

    internal static SqlParameterFactory SetupWriter;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void LogoutWriter()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void VerifyWriter()
    {
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static bool AssetWriter()
    {
        return true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static SqlParameterFactory ResetWriter()
    {
        return null;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal static void PatchWriter()
    {
    }
}
