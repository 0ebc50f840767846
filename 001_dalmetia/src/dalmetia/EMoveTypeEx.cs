using System;
using app;
namespace dalmetia
{
    /// <summary>
    /// Inside is 0, so it is the default; Half is -1.
    /// </summary>
    public enum EMoveTypeEx
    {
        /// <summary>
        /// 相交
        /// </summary>
        Half = -1,

        /// <summary>
        /// 内部
        /// </summary>
        Inside = 0,

        /// <summary>
        /// 外部
        /// </summary>
        Outside = 1,

        /// <summary>
        /// 父级
        /// </summary>
        Parent = 2
    }
}
