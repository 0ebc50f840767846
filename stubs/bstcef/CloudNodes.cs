// Stand-in for the maker's cloud node service (reached through bstcef, not served here): a plain
// in-process store; reported node lists are kept per task and handed back on sync.
using System.Collections.Generic;
using System.Threading.Tasks;

namespace bstcef
{
    public static class CloudNodes
    {
        static readonly Dictionary<string, List<string>> s_Nodes = new Dictionary<string, List<string>>();

        public static Task<bool> ReportAsync(string taskId, string nodesJson)
        {
            lock (s_Nodes)
            {
                if (!s_Nodes.TryGetValue(taskId, out var list)) s_Nodes[taskId] = list = new List<string>();
                list.Add(nodesJson);
            }
            return Task.FromResult(true);
        }

        public static Task<List<string>> SyncAsync(string taskId)
        {
            lock (s_Nodes)
                return Task.FromResult(s_Nodes.TryGetValue(taskId, out var list) ? new List<string>(list) : new List<string>());
        }
    }
}
