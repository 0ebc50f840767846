/*
 * Twenty internal static fields typed as this sealed class make up its whole body. No methods,
 * constructor or instance data are declared, so the compiler adds a default parameterless
 * constructor. Each field starts null and stays so until code in the assembly assigns it.
 */
using app;
using dalmetia;

internal sealed class SystemRegistry
{
    internal static SystemRegistry CallRegistry;
    internal static SystemRegistry CalcRegistry;
    internal static SystemRegistry PatchRegistry;
    internal static SystemRegistry LogoutRegistry;
    internal static SystemRegistry ComputeRegistry;
    internal static SystemRegistry QueryRegistry;
    internal static SystemRegistry RunRegistry;
    internal static SystemRegistry PopObject;
    internal static SystemRegistry InstantiateObject;
    internal static SystemRegistry DeleteObject;
    internal static SystemRegistry ResetObject;
    internal static SystemRegistry LogoutThread;
    internal static SystemRegistry ConnectThread;
    internal static SystemRegistry SearchTemplate;
    internal static SystemRegistry TestTemplate;
    internal static SystemRegistry PostTemplate;
    internal static SystemRegistry RunTemplate;
    internal static SystemRegistry GetParser;
    internal static SystemRegistry InstantiateParser;
    internal static SystemRegistry CountParser;
}
