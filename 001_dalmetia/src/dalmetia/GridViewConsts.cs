/*
 * Bit masks over EGridViewRunAs: three low-bit modes, a block of disable switches and a block of
 * enable switches. Masking a run-as value with one of these constants and passing the result to Ok
 * or Xor tells whether that switch is set.
 */
namespace dalmetia
{
    /// <summary>
    /// EGridViewRunAs 运行模式的位掩码 (禁用位 12..20, 启用位 21..30)
    /// </summary>
    public static class GridViewConsts
    {
        /// <summary>
        /// These masks use bits 1 to 3 and leave bit 0 unused.
        /// </summary>
        public const EGridViewRunAs RA_Mask_CanEdit = (EGridViewRunAs)(1 << 1);
        public const EGridViewRunAs RA_Mask_HideFocus = (EGridViewRunAs)(1 << 2);
        public const EGridViewRunAs RA_Mask_JustForAllColumnEditable = (EGridViewRunAs)(1 << 3);

        /// <summary>
        /// Seven disable masks reuse enum members, so their values come from EGridViewRunAs itself.
        /// </summary>
        public const EGridViewRunAs RA_Mask_DisableOptMultiSelect = EGridViewRunAs.禁用配置_多选;
        public const EGridViewRunAs RA_Mask_DisableOptSorting = EGridViewRunAs.禁用配置_排序;
        public const EGridViewRunAs RA_Mask_DisableOptUserEdit = EGridViewRunAs.禁用配置_用户编辑;
        public const EGridViewRunAs RA_Mask_DisableOptUserEditInput = EGridViewRunAs.禁用配置_用户编辑_输入框;
        public const EGridViewRunAs RA_Mask_DisableOptUserEditDrop = EGridViewRunAs.禁用配置_用户编辑_下拉框;
        public const EGridViewRunAs RA_Mask_DisableOptUserEditDelete = EGridViewRunAs.禁用配置_用户编辑_删除明细;
        public const EGridViewRunAs RA_Mask_DisableOptUserEditInsertNewNode = EGridViewRunAs.禁用配置_用户编辑_插入新节点;
        /// <summary>
        /// The demote and node-key switches take bits 19 and 20, the top of the disable block.
        /// </summary>
        public const EGridViewRunAs RA_Mask_DisableOptUserEditDemoteNode = (EGridViewRunAs)(1 << 19);
        public const EGridViewRunAs RA_Mask_DisableOptUserEditForbidNodeKey = (EGridViewRunAs)(1 << 20);
        /// <summary>
        /// 0x1FF is nine set bits, so shifting it by 12 covers bits 12 through 20.
        /// </summary>
        public const EGridViewRunAs RA_Mask_DisableOpts = (EGridViewRunAs)(0x1FF << 12);

        /// <summary>
        /// Each enable switch has its own bit from 21 upward. Calculation, at bit 30, has no
        /// disable counterpart.
        /// </summary>
        public const EGridViewRunAs RA_Mask_EnableOptMultiSelect = (EGridViewRunAs)(1 << 21);
        public const EGridViewRunAs RA_Mask_EnableOptSorting = (EGridViewRunAs)(1 << 22);
        public const EGridViewRunAs RA_Mask_EnableOptUserEdit = (EGridViewRunAs)(1 << 23);
        public const EGridViewRunAs RA_Mask_EnableOptUserEditInput = (EGridViewRunAs)(1 << 24);
        public const EGridViewRunAs RA_Mask_EnableOptUserEditDrop = (EGridViewRunAs)(1 << 25);
        public const EGridViewRunAs RA_Mask_EnableOptUserEditDelete = (EGridViewRunAs)(1 << 26);
        public const EGridViewRunAs RA_Mask_EnableOptUserEditInsertNewNode = (EGridViewRunAs)(1 << 27);
        public const EGridViewRunAs RA_Mask_EnableOptUserEditDemoteNode = (EGridViewRunAs)(1 << 28);
        public const EGridViewRunAs RA_Mask_EnableOptUserEditForbidNodeKey = (EGridViewRunAs)(1 << 29);
        public const EGridViewRunAs RA_Mask_EnableOptCalculation = (EGridViewRunAs)(1 << 30);
        /// <summary>
        /// 0x3FF is ten set bits; shifted by 21 it covers bits 21 through 30 and leaves bit 31, the
        /// sign bit, clear.
        /// </summary>
        public const EGridViewRunAs RA_Mask_EnableOpts = (EGridViewRunAs)(0x3FF << 21);

        /// <summary> 两者恰有一个非零 </summary>
        public static bool Xor(this EGridViewRunAs a, EGridViewRunAs b) => (a != 0) != (b != 0);

        /// <summary>
        /// True when any bit of the value is set.
        /// </summary>
        public static bool Ok(this EGridViewRunAs a) => a != 0;
    }
}
