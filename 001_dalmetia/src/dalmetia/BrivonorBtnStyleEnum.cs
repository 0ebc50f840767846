/*
 * Button style choices, each tagged with a DescriptionAttribute whose Chinese label reflection can
 * read. Values run 0 to 13 in declaration order, so Empty is the enum's default.
 */
using System.ComponentModel;

using app;
namespace dalmetia
{
    public enum BrivonorBtnStyleEnum
    {
        [Description("空样式")]
        Empty,

        [Description("主要样式")]
        Primary,

        [Description("蓝色样式")]
        Blue,

        [Description("深蓝样式")]
        DeepBlue,

        /// <summary>
        /// This member is value 4, not the enum's default; default(BrivonorBtnStyleEnum) is Empty,
        /// 0.
        /// </summary>
        [Description("默认样式")]
        Default,

        [Description("成功样式")]
        Success,

        [Description("信息样式")]
        Info,

        [Description("警告样式")]
        Warning,

        [Description("危险样式")]
        Danger,

        [Description("链接样式")]
        Link,

        [Description("灰色样式")]
        Gray,

        [Description("纯白样式")]
        Pure,

        [Description("使用背景色")]
        UseBackColor,

        [Description("不使用背景色")]
        UnUseBackColor,
    }
}
