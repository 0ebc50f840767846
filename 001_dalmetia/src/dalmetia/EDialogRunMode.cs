using app;
namespace dalmetia
{
    /// <summary>
    /// Numbered from 1; the default value 0 is not a named mode.
    /// </summary>
    public enum EDialogRunMode
    {
        /// <summary>
        /// 添加状态
        /// </summary>
        eAddMode = 1,

        /// <summary>
        /// 复制添加状态
        /// </summary>
        eCopyAddModel = 2,

        /// <summary>
        /// 修改状态
        /// </summary>
        eMofifyMode = 3,

        /// <summary>
        /// 只读状态
        /// </summary>
        eReadOnlyMode = 4,
    }
}
