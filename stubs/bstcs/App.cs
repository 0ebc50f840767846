// Stand-in for the maker's library bstcs (not served here): the model attributes and the alert exception.
using System;

namespace bstcs.Util
{
    /// <summary> 表名 </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : Attribute
    {
        public TableAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary> 主键列名 </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PrimaryKeyAttribute : Attribute
    {
        public PrimaryKeyAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    /// <summary> 字段来源表 </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ComeFromAttribute : Attribute
    {
        public ComeFromAttribute(string table) { Table = table; }
        public string Table { get; }
    }

    /// <summary> 字段来源列 </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ComeFieldAttribute : Attribute
    {
        public ComeFieldAttribute(string field) { Field = field; }
        public string Field { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class HasNewNameAttribute : Attribute
    {
        public HasNewNameAttribute(bool value) { Value = value; }
        public bool Value { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class RemarkAttribute : Attribute
    {
        public RemarkAttribute(string text) { Text = text; }
        public string Text { get; }
    }

    /// <summary> 字段最大字符数，0 为不限 </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CharsCountLimitAttribute : Attribute
    {
        public CharsCountLimitAttribute(int count) { Count = count; }
        public int Count { get; }
    }
}

namespace bstcs.Exceptions
{
    /// <summary> 需要提示给用户的异常 </summary>
    public class AlertException : Exception
    {
        public AlertException(string message) : base(message) { }
    }
}

namespace bstcs.Helper { internal static class NamespaceMarker { } }
namespace bstcs.Common.Communications { internal static class NamespaceMarker { } }

namespace bstcs
{
    public static class ObjectExtensions
    {
        /// <summary> 转成 int，不能转时为 def </summary>
        public static int ToInt32OrDefault(this object value, int def)
        {
            try { return value == null ? def : System.Convert.ToInt32(value); }
            catch (System.Exception) { return def; }
        }
    }
}
