// Stand-in for the maker's library ST (not served here): the program's shared key/value store.
using System.Collections.Concurrent;

namespace ST
{
    public static class SSContainer
    {
        public static readonly ConcurrentDictionary<string, object> Items = new ConcurrentDictionary<string, object>();

        /// <summary> The value kept under the key, or null. </summary>
        public static object LookupKey(string key) => Items.TryGetValue(key, out var v) ? v : null;

        public static int ToInt32OrDefault(this object value, int def) => int.TryParse(value?.ToString(), out var n) ? n : def;
    }
}
