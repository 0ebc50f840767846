/*
 * Shared declarations: collect-mode values (CollectAllNodes filters on 3), a remark model, the
 * ITaskObject interface and the delegate types the spiders call back through.
 */
using System.Threading.Tasks;
using bstcef;
using DataCollect.Models;

namespace app
{
    /// <summary>采集模式：1 普通，2 默认，3 跨线(链接)</summary>
    public enum ECollectModeType { Normal = 1, Default = 2, Link = 3 }

    /// <summary>上传的附加信息</summary>
    public class InfoModel
    {
        public string profile_remark { get; set; }
    }

    public interface ITaskObject
    {
        void DeleteAll();
    }

    public delegate Task<int> ExcuteCollectTask();

    public delegate void CefSharpSettingHandler(KeywordCapRequestHandler handler);

    public delegate void NodeContext(JdLinkModel item);
}
