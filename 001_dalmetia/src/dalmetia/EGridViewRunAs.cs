/*
 * Flags for how a grid view runs. Most members are single bits from 6 to 18; a few combine bits.
 */
using app;
namespace dalmetia
{
    [System.Flags]
    public enum EGridViewRunAs
    {
        /// <summary>
        /// This member is zero, so HasFlag(RunAsReader) is true for every value; test it with
        /// equality.
        /// </summary>
        RunAsReader,

        RunAsEditor,

        // 位 1..3 见 GridViewConsts: 可编辑, 隐藏焦点, 全部列可编辑
        只读无状态 = 1 << 5 | 1 << 2,
        单选选择 = 1 << 6,
        只读无筛选 = 1 << 7,
        只读无筛选排序 = 1 << 8,
        只读无编辑 = 1 << 9,
        数据模式 = 1 << 4,
        数据模式_只读 = 数据模式 | 1 << 10,
        /// <summary>
        /// Bit 4 plus bit 1 gives 16 + 2 = 18.
        /// </summary>
        数据模式_读写 = 数据模式 | 1 << 1,
        数据模式_展开焦点 = 1 << 11,
        禁用配置_多选 = 1 << 12,
        禁用配置_排序 = 1 << 13,
        禁用配置_用户编辑 = 1 << 14,
        禁用配置_用户编辑_输入框 = 1 << 15,
        禁用配置_用户编辑_下拉框 = 1 << 16,
        禁用配置_用户编辑_删除明细 = 1 << 17,
        禁用配置_用户编辑_插入新节点 = 1 << 18,
    }
}
