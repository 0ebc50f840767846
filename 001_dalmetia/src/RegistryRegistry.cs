/*
 * Holds twenty internal static fields, each typed as this sealed class itself, so each slot can
 * hold only an instance of this class or null. None has an initializer, so all start null. Being
 * internal and not readonly, any code in the assembly may assign or replace them at any time.
 */
using app;
using dalmetia;

internal sealed class RegistryRegistry
{
    internal static RegistryRegistry LoginRecord;
    internal static RegistryRegistry FillRecord;
    internal static RegistryRegistry WriteRecord;
    internal static RegistryRegistry PushRegistry;
    internal static RegistryRegistry VisitRegistry;
    internal static RegistryRegistry CalculateRegistry;
    internal static RegistryRegistry SelectRegistry;
    internal static RegistryRegistry CustomizeRegistry;
    internal static RegistryRegistry ValidateRegistry;
    internal static RegistryRegistry PrintRegistry;
    internal static RegistryRegistry PublishRegistry;
    internal static RegistryRegistry FillRegistry;
    internal static RegistryRegistry CompareRegistry;
    internal static RegistryRegistry InitRegistry;
    internal static RegistryRegistry PrepareRegistry;
    internal static RegistryRegistry RevertRegistry;
    internal static RegistryRegistry InvokeObject;
    internal static RegistryRegistry CustomizeObject;
    internal static RegistryRegistry TestObject;
    internal static RegistryRegistry OrderObject;
}
