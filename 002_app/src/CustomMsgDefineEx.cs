using bstcs.Util;
namespace app
{
    /// <summary>
    /// Adds window message codes to CustomMsgDefine. Each value must stay unique and must not clash
    /// with the base class codes.
    /// </summary>
    public class CustomMsgDefineEx : CustomMsgDefine
    {
        /// <summary>
        /// 状态日志记录
        /// </summary>
        public const int WM_STATUS_LOG = 1625;
        /// <summary>
        /// 本地server发来的欢迎消息
        /// </summary>
        public const int WM_WELCOME_MSG = 1626;
        /// <summary>
        /// 接收版本更新消息
        /// </summary>
        public const int WM_WELCOME_VERSION = 1627;
        /// <summary>
        /// 载入完成消息发送
        /// </summary>
        public const int WM_LOAD_FINISHED = 1825;
        /// <summary>
        /// 页面显示完成消息发送
        /// </summary>
        public const int WM_SHOWN_FINISHED = 1826;
    }
}
