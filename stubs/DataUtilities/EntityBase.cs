// Stands in for the maker's DataUtilities library: maps data-reader rows to models.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace DataUtilities
{
    public class EntityBase
    {
        /// <summary>每行一个 T：列名（不分大小写）对应可写属性，值转成属性类型；columns 为小写列名</summary>
        public static List<T> GetEntityListByDataReader<T>(IDataReader rd, Type type, out List<string> columns)
        {
            columns = Enumerable.Range(0, rd.FieldCount).Select(i => rd.GetName(i).ToLower()).ToList();
            var props = columns.Select(c => type.GetProperty(c, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)).ToArray();
            var list = new List<T>();
            while (rd.Read())
            {
                if (type.IsPrimitive || type == typeof(string))
                {
                    list.Add((T)To(rd.GetValue(0), type));
                    continue;
                }
                object item = Activator.CreateInstance(type);
                for (int i = 0; i < props.Length; i++)
                    if (props[i] != null && props[i].CanWrite)
                        props[i].SetValue(item, To(rd.GetValue(i), props[i].PropertyType), null);
                list.Add((T)item);
            }
            return list;
        }

        static object To(object v, Type t)
        {
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (v == null || v is DBNull) return t.IsValueType && u == t ? Activator.CreateInstance(t) : null;
            if (u.IsInstanceOfType(v)) return v;
            return u.IsEnum ? Enum.ToObject(u, v) : u == typeof(Guid) ? new Guid(v.ToString()) : Convert.ChangeType(v, u);
        }
    }
}
