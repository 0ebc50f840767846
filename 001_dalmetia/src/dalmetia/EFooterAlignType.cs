using app;
namespace dalmetia
{
    /// <summary>
    /// Implicit values 0 to 3 follow declaration order; eFooterAlignNear is the default.
    /// </summary>
    public enum EFooterAlignType
    {
        /// <summary>
        /// 左对齐
        /// </summary>
        eFooterAlignNear,

        /// <summary>
        /// 居中
        /// </summary>
        eFooterAlignCener,

        /// <summary>
        /// 右对齐
        /// </summary>
        eFooterAlignFar,

        /// <summary>
        /// 与对应列对齐
        /// </summary>
        eFooterAignSameColumn,
    }
}
