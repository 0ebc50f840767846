using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    /// <summary>
    /// 配置表列的数据
    /// </summary>
    public class ColumnMetaConf
    {
        #region Fields

        /// <summary>
        /// 属性名称 - 名称
        /// </summary>
        public const string FieldName = nameof(FieldName);

        /// <summary>
        /// 属性名称 - 标准标题
        /// </summary>
        public const string StdCaption = nameof(StdCaption);

        /// <summary>
        /// 属性名称 - 显示的标题
        /// </summary>
        public const string ShowCaption = nameof(ShowCaption);

        /// <summary>
        /// 属性名称 - 是否已勾选
        /// </summary>
        public const string IsChecked = nameof(IsChecked);

        /// <summary>
        /// 属性名称 - 底部统计指标
        /// </summary>
        public const string FooterStat = nameof(FooterStat);

        /// <summary>
        /// 属性名称 - 是否定宽
        /// </summary>
        public const string IsFixedCol = nameof(IsFixedCol);

        /// <summary>
        /// 属性名称 - 是否可编辑
        /// </summary>
        public const string IsEditCol = nameof(IsEditCol);

        /// <summary>
        /// 属性名称 - 舍入精度
        /// </summary>
        public const string DotRound = nameof(DotRound);

        /// <summary>
        /// 属性名称 - 列宽
        /// </summary>
        public const string DefWidth = nameof(DefWidth);

        /// <summary>
        /// 属性名称 - 最大列宽
        /// </summary>
        public const string MaxWidth = nameof(MaxWidth);

        /// <summary>
        /// 属性名称 - 最小列宽
        /// </summary>
        public const string MinWidth = nameof(MinWidth);

        /// <summary>
        /// 属性名称 - 名称
        /// </summary>
        public const string Name = nameof(Name);

        #endregion Fields
    }
}
