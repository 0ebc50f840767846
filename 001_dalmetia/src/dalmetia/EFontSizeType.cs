using app;
namespace dalmetia
{
    /// <summary>
    /// Sized members take 9 through 12; e推荐字号 is -1, and default 0 matches no member.
    /// </summary>
    public enum EFontSizeType
    {
        /// <summary>
        /// 标准字体
        /// </summary>
        e标准字体 = 9,

        /// <summary>
        /// 大号字体
        /// </summary>
        e大号字体 = 10,

        /// <summary>
        /// 加大号字体
        /// </summary>
        e加大号字体 = 11,

        /// <summary>
        /// 特大号字体
        /// </summary>
        e特大号字体 = 12,

        /// <summary>
        /// 推荐字号
        /// </summary>
        e推荐字号 = -1,
    }
}
