/*
 * Constant name strings and a message prefix used in exception texts. NooneofdescMayBeFoundFor
 * ends with a space so that a name can be appended to it.
 */
namespace dalmetia
{
    /// <summary>
    /// 异常提示用的名称
    /// </summary>
    public static class Naming
    {
        public static class Names
        {
            public const string EnabledNameisIsNull = "EnabledName";
            public const string VisibleNameisIsNull = "VisibleName";
            public const string PerformisIsNull = "Perform";
            public const string NooneofdescMayBeFoundFor = "No item may be found for: ";
            public const string WhitoutnamingIsNullForVeryfy = "helper";
        }
    }
}
