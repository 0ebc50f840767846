/*
 * Checks page addresses and keeps per-area records. Areas get 1-based IDs in the order they are
 * first seen, and an area can register a callback that gives its live waiting count. Both shared
 * collections are guarded by the one lock on s_Areas.
 */
using System;
using System.Collections.Generic;

namespace app
{
    /// <summary>链接解析的地址检查和计数</summary>
    public static class JdLinkParse
    {
        static readonly List<string> s_Areas = new List<string>();

        /// <summary>只接受完整的 http/https 地址</summary>
        public static bool CheckUrl(string url)
        {
            return Uri.TryCreate(url, UriKind.Absolute, out var uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps) && uri.Host.Length > 0;
        }

        /// <summary>区域的等待存储（其当前条数），填充时登记</summary>
        static readonly Dictionary<string, Func<int>> s_Storages = new Dictionary<string, Func<int>>();

        public static void SetStorage(string areaName, Func<int> waitCount)
        {
            // A null area name is stored as the empty string. Registering the same area again
            // replaces the earlier callback.
            lock (s_Areas) s_Storages[areaName ?? ""] = waitCount;
        }

        /// <summary>区域待采集的条数：登记过等待存储的区域为存储当前的条数，否则为 wait；任一计数不是数字时为 -1</summary>
        public static int GetDataCount(string areaName, string wait, string success, string failed)
        {
            // Called for its side effect, so every counted area also receives an ID.
            GetCfgIDByCfgAreaName(areaName);
            // success and failed are only checked for being numbers; their values are not used.
            if (!int.TryParse(wait, out int w) || !int.TryParse(success, out _) || !int.TryParse(failed, out _)) return -1;
            // The registered callback runs while the lock is held.
            lock (s_Areas) return s_Storages.TryGetValue(areaName ?? "", out var count) ? count() : w;
        }

        /// <summary>区域的配置 ID：按区域首次出现的顺序，从 1 起</summary>
        public static int GetCfgIDByCfgAreaName(string areaName)
        {
            lock (s_Areas)
            {
                // For example, "A", "B", "A" get 1, 2, 1, and null shares the ID of the empty
                // name.
                int i = s_Areas.IndexOf(areaName ?? "");
                if (i < 0) { s_Areas.Add(areaName ?? ""); i = s_Areas.Count - 1; }
                return i + 1;
            }
        }
    }
}
