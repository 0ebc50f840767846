using app;
namespace dalmetia
{
    /// <summary>
    /// Numbered 1 to 4; the default value 0 matches no input kind.
    /// </summary>
    public enum EPlugType
    {
        /// <summary>
        /// 货币
        /// </summary>
        eMoneyPlug = 1,

        /// <summary>
        /// 整数
        /// </summary>
        eIntPlug = 2,

        /// <summary>
        /// 数字
        /// </summary>
        eDecimalPlug = 3,

        /// <summary>
        /// 字符串
        /// </summary>
        eStringPlug =4,
    }
}
