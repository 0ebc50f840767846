/*
 * Twenty static fields, all typed as this sealed class, form its entire body. Each is null at
 * start, since none has an initializer. Because they are static, one assignment is seen by every
 * reader in the program.
 */
using app;
using dalmetia;

internal sealed class StateObject
{
    internal static StateObject AssetItem;
    internal static StateObject PopItem;
    internal static StateObject ConcatItem;
    internal static StateObject NewItem;
    internal static StateObject ChangeItem;
    internal static StateObject AssetSetter;
    internal static StateObject DeleteSetter;
    internal static StateObject PushValue;
    internal static StateObject AssetValue;
    internal static StateObject FindValue;
    internal static StateObject UpdateValue;
    internal static StateObject CustomizeWriter;
    internal static StateObject MapWriter;
    internal static StateObject FlushAttribute;
    internal static StateObject FindUtils;
    internal static StateObject CollectUtils;
    internal static StateObject RunUtils;
    internal static StateObject MapUtils;
    internal static StateObject PatchWrapper;
    internal static StateObject LogoutWrapper;
}
