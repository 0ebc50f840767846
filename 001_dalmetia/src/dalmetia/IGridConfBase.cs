namespace dalmetia
{
    /// <summary>
    /// 表格配置: 自适应列宽所读的值 (BestFitScale)
    /// </summary>
    public interface IGridConfBase
    {
        /// <summary> 非固定列 每列预设宽度 </summary>
        int ResList { get; }
        /// <summary> 列数位图: 置位个数为均分份数 </summary>
        int REP { get; }
    }
}
