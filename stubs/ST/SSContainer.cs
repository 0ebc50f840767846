// Stand-in for the maker's library ST (not served here): the process-wide key/value container.
using System;
using System.Collections.Concurrent;

namespace ST
{
    public static class SSContainer
    {
        static readonly ConcurrentDictionary<string, object> m_Items = new ConcurrentDictionary<string, object>();

        public static void Put(string key, object value) => m_Items[key] = value;

        /// <summary> 取键值，没有时为 null </summary>
        public static object LookupKey(string key) => m_Items.TryGetValue(key, out var v) ? v : null;
    }
}
