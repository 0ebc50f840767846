/*
 * Bit flags for a grid column's load state, one bit each from 0 to 17, combined with OR and tested
 * with AND. Bits 0 to 5 cover column display and permissions, bits 6 to 11 the kinds of search
 * shortcut, and bits 12 to 17 further column options.
 */
namespace dalmetia
{
    /// <summary>
    /// 表格列 ColumnLoadState 位标记
    /// </summary>
    public static class GridConfConst
    {
        public const int MASK_字段_权限_限制 = 1 << 0;
        public const int MASK_字段_在表格中显示 = 1 << 1;
        public const int MASK_字段_允许排序 = 1 << 2;
        public const int MASK_字段_允许用户改变位置 = 1 << 3;
        public const int MASK_字段_不可调节宽度 = 1 << 4;
        public const int MASK_字段_不允许用户控制位置 = 1 << 5;

        public const int MASK_搜索便捷选项_数字 = 1 << 6;
        public const int MASK_搜索便捷选项_文本 = 1 << 7;
        public const int MASK_搜索便捷选项_单选 = 1 << 8;
        public const int MASK_搜索便捷选项_下拉 = 1 << 9;
        public const int MASK_搜索便捷选项_多选 = 1 << 10;
        public const int MASK_搜索便捷选项_精确匹配 = 1 << 11;

        public const int DMASK_字段_header2 = 1 << 12;
        public const int DMASK_字段_allowEdit = 1 << 13;
        public const int DMASK_字段_fixedWidth = 1 << 14;
        public const int DMASK_字段_showInCustomizationForm = 1 << 15;
        public const int REMASK_字段_允许排序_FltOrd = 1 << 16;
        public const int REMASK_字段_权限_限制 = 1 << 17;
    }
}
