/*
 * Configures a TreeList's behaviour from an EGridViewRunAs flag value and records the settings in
 * the JObject obtained from its Tag. That JObject holds the read-only column list, the editable
 * column list and the mode under fixed keys. SetRunAs validates the value, configures the tree
 * through one switch branch, applies calculation, and stores the full mode last. The wrapper
 * methods pass fixed flag sets to SetRunAs, and RunAsEditor may then take editing away. SetCanEdit
 * later reads the editable list back to switch editing on or off for each column.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using System.Runtime.CompilerServices;
using static dalmetia.GridViewConsts;

namespace dalmetia
{
    public static class TreeListExtensions_RunAs
    {
        #region 常规数据模式属性列表
        /// <summary>
        /// 设置只读的列名表属性值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetReadColumnListProperty(this TreeList key, List<string> ivk)
        {
            Check.IfDefined(key);
            // Writes the names as a JArray under "_ReadColumnRunAs_", overwriting any earlier
            // list. The editable list is stored separately.
            key.Tag.AsJObject().ResetProperty("_ReadColumnRunAs_", JArray.FromObject(ivk));
        }

        /// <summary>
        /// 设置可编辑的列名表属性值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetEditColumnListProperty(this TreeList reference, List<string> attr)
        {
            Check.IfDefined(reference);
            reference.Tag.AsJObject().ResetProperty("_EditColumnRunAs_", JArray.FromObject(attr));
        }

        /// <summary>
        /// 返回获取只读的列名列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static List<string> GetReadColumnListProperty(this TreeList setup)
        {
            Check.IfDefined(setup);
            // Returns null rather than an empty list when no read-only list has been stored.
            return setup.Tag.AsJObject()["_ReadColumnRunAs_"]?.ToObject<List<string>>();
        }
        
        /// <summary>
        /// 设置运行模式属性值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAsProperty(this TreeList i, EGridViewRunAs ivk)
        {
            Check.IfDefined(i);
            // The whole flag value is stored, including the option bits that SetRunAs strips
            // before its switch.
            i.Tag.AsJObject().ResetProperty("_RunAs_", JValue.FromObject(ivk));
        }

        /// <summary>
        /// 返回获取运行模式属性值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EGridViewRunAs GetRunAsProperty(this TreeList param)
        {
            Check.IfDefined(param);
            var runAsToken = param.Tag.AsJObject()["_RunAs_"];
            // A stored mode always wins. With nothing stored, the mode is derived from the tree's
            // own ReadOnly option. For example, a tree with OptionsBehavior.ReadOnly true gives
            // 数据模式_只读.
            return runAsToken != null ? runAsToken.ToObject<EGridViewRunAs>()
                                      : (param.OptionsBehavior.ReadOnly ? EGridViewRunAs.数据模式_只读
                                                                        : EGridViewRunAs.数据模式_读写);
        }
        #endregion Methods

        #region 可用接口
        /// <summary>
        /// 设置表格运行为指定模式
        /// </summary>
        /// <param name="treeList">目标 TreeList</param>
        /// <param name="reg">运行模式</param>
        /// <param name="overridetag">是否覆盖附加属性</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetRunAs(this TreeList treeList, EGridViewRunAs reg, bool overridetag = true)
        {
            // Validation runs before any option on the tree changes.
            treeList.ValidateRunAs(reg);

            // Cases compare the value without its Disable/Enable option bits (read in the 数据模式
            // block) and without 数据模式_展开焦点, so any other combination of flags enters a block only if it equals one of
            // these labels; otherwise only the calculation step and the stored mode below apply.
            switch (reg & ~(RA_Mask_DisableOpts | RA_Mask_EnableOpts | EGridViewRunAs.数据模式_展开焦点))
            {
                // Sorting and selection are turned off, the focused cell is hidden, and the row
                // indicator is shown.
                case EGridViewRunAs.只读无状态:
                    {
                        treeList.DisableSorting()
                            .DisableSelection()
                            .HideFocusedCell()
                            .ShowIndicator(true);
                        break;
                    }
                // Column filtering and sorting are off. Selection is left as it is.
                case EGridViewRunAs.单选选择:
                    {
                        treeList.DisableColumnFilter()
                            .DisableSorting()
                            .ShowIndicator(true);
                        break;
                    }
                // Four modes share this block, and the differences come from bits tested on the
                // full reg. Selection is described as blocked unless reg contains every bit of
                // RA_Mask_CanEdit.
                case EGridViewRunAs.只读无筛选:
                case EGridViewRunAs.只读无筛选排序:
                case EGridViewRunAs.只读无编辑:
                case EGridViewRunAs.数据模式_只读:
                    {
                        treeList.DescribeSorting().DescribeSelection((reg & RA_Mask_CanEdit) != RA_Mask_CanEdit)
                             .HideFocusedCell().EnableIndicator();
                        // This runs only when reg holds all bits of the mask. A partial match is
                        // not enough.
                        if ((reg & RA_Mask_JustForAllColumnEditable) == RA_Mask_JustForAllColumnEditable)
                        {
                            treeList.AllColumnsEditable();
                        }
                        if ((reg & RA_Mask_CanEdit).Xor(reg & RA_Mask_HideFocus)) treeList.ProhibitNodeKeyDown(true);
                        // With overridetag set, every column's field name is recorded as
                        // read-only. The editable list is left as it was.
                        if (overridetag) treeList.SetReadColumnListProperty(treeList.Columns.Cast<TreeListColumn>().Select(c => c.FieldName).ToList());
                        break;
                    }
                case EGridViewRunAs.数据模式_读写:
                    {
                        // The two lists are set as opposites here: the read-only list is emptied
                        // and every column is listed as editable.
                        treeList.SetupMultiEdit().DescribeSorting().HideFocusedCell().EnableIndicator();
                        if (overridetag) treeList.SetReadColumnListProperty(new List<string>());
                        if (overridetag) treeList.SetEditColumnListProperty(treeList.Columns.Cast<TreeListColumn>().Select(c => c.FieldName).ToList());
                        break;
                    }
                case EGridViewRunAs.数据模式:
                    {
                        // The option bits are read only when the Xor of the disable and enable
                        // parts holds. Otherwise this mode applies no options and only clears the
                        // editable list.
                        if ((reg & RA_Mask_DisableOpts).Xor(reg & RA_Mask_EnableOpts))
                        {
                            if ((reg & RA_Mask_EnableOptMultiSelect).Ok()) treeList.SetMultiSelect();
                            if (((reg & RA_Mask_DisableOptSorting).Xor(reg & RA_Mask_EnableOptSorting))) treeList.DisableSorting();
                            if (((reg & RA_Mask_DisableOptUserEdit).Xor(reg & RA_Mask_EnableOptUserEdit)))
                            {
                                treeList.SetupMultiEdit();
                                // The input-box and drop-down tests run only inside the user-edit
                                // block, after SetupMultiEdit.
                                if ((reg & RA_Mask_DisableOptUserEditInput).Xor(reg & RA_Mask_EnableOptUserEditInput)) treeList.DescribeBox().SetReadOnly();
                                if ((reg & RA_Mask_DisableOptUserEditDrop).Xor(reg & RA_Mask_EnableOptUserEditDrop)) treeList.SuspendBoxCombo();
                            }
                            if (((reg & RA_Mask_DisableOptUserEditDelete).Xor(reg & RA_Mask_EnableOptUserEditDelete))) treeList.SetuDeleteDetail();
                            if (((reg & RA_Mask_DisableOptUserEditInsertNewNode).Xor(reg & RA_Mask_EnableOptUserEditInsertNewNode))) treeList.SetInsertEnable();
                            if (((reg & RA_Mask_DisableOptUserEditDemoteNode).Xor(reg & RA_Mask_EnableOptUserEditDemoteNode))) treeList.SetDemoteEnable();
                            if (((reg & RA_Mask_DisableOptUserEditForbidNodeKey).Xor(reg & RA_Mask_EnableOptUserEditForbidNodeKey))) treeList.ProhibitNodeKeyDown();
                        }
                        // This mode records no column as editable, so SetCanEdit finds nothing to
                        // enable.
                        if (overridetag) treeList.SetEditColumnListProperty(new List<string>());
                        break;
                    }
            }

            // This is tested on the full reg after the switch, so calculation can be added to any
            // mode, including values that match no case.
            if ((reg & RA_Mask_EnableOptCalculation).Ok()) treeList.SetupCalculate();

            // The mode is stored last, so GetRunAsProperty returns exactly the value passed in,
            // option bits included.
            treeList.SetRunAsProperty(reg);
        }

        /// <summary>
        /// 设置TreeList以只读属性运行，所有列均只读
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsReader(this TreeList init)
        {
            // Because overridetag is true, every column is written to the read-only list.
            init.SetRunAs(EGridViewRunAs.数据模式_只读, true);
        }

        /// <summary>
        /// 设置表格以可编辑属性运行，编辑状态由输入参数 cont 控制
        /// </summary>
        /// <param name="i">目标 TreeList</param>
        /// <param name="cont">控制编辑状态的函数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsEditor(this TreeList i, Func<bool> cont = null)
        {
            i.SetRunAs(EGridViewRunAs.数据模式_读写, true);
            // With no function given, or with one that returns true, the tree stays in read-write
            // mode.
            if (Check.IsNull(cont)) return;
            if (cont()) return;

            var rAs = i.GetRunAsProperty();
            // The CanEdit bits are removed only from the stored mode. The editable column list
            // written by SetRunAs still names every column.
            rAs &= ~RA_Mask_CanEdit;
            i.SetRunAsProperty(rAs);
            foreach (TreeListColumn col in i.Columns)
            {
                // Both flags are set on every column, so no cell can be edited even though the
                // tree was set up for editing.
                col.OptionsColumn.AllowEdit = false;
                col.OptionsColumn.ReadOnly = true;
            }
        }

        /// <summary>
        /// 设置TreeList以_PsiReader模式运行
        /// _PsiReader是一个数据模式_只读|允许焦点聚焦的模式，可以复制
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiReader(this TreeList i)
        {
            // The switch strips 数据模式_展开焦点, so this value enters the same case as RunAsReader's
            // value. The stored mode keeps the extra flag.
            i.SetRunAs(EGridViewRunAs.数据模式_只读 | EGridViewRunAs.数据模式_展开焦点, true);
        }

        /// <summary>
        /// 设置TreeList以_PsiEditor模式运行
        /// _PsiEditor是一个编辑并返回DataRow的模式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RunAsPsiEditor(this TreeList setup)
        {
            // The flags are combined into one value: 数据模式 plus seven 禁用配置 flags. The switch and
            // its mask tests in SetRunAs decide which of them take effect.
            EGridViewRunAs reg = EGridViewRunAs.数据模式
                               | EGridViewRunAs.禁用配置_多选
                               | EGridViewRunAs.禁用配置_排序
                               | EGridViewRunAs.禁用配置_用户编辑
                               | EGridViewRunAs.禁用配置_用户编辑_输入框
                               | EGridViewRunAs.禁用配置_用户编辑_下拉框
                               | EGridViewRunAs.禁用配置_用户编辑_删除明细
                               | EGridViewRunAs.禁用配置_用户编辑_插入新节点;
            setup.SetRunAs(reg, true);
        }

        /// <summary>
        /// 设置TreeList的可用编辑列
        /// </summary>
        /// <param name="spec">目标 TreeList</param>
        /// <param name="selection">可用编辑列</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCanEdit(this TreeList spec, string selection)
        {
            // The stored editable list is copied to a new list before the nodes are walked.
            var colEditable = spec.GetEditColumnListProperty().ToList();
            for (var nodeEnumerator = spec.GetNodeList().GetEnumerator(); nodeEnumerator.MoveNext();)
            {
                var node = nodeEnumerator.Current;
                // The value in the node's selection column is split on Exts.Arr_Expecting into the
                // names of the columns to make editable.
                var arr = Convert.ToString(node[selection]).Split(Exts.Arr_Expecting);
                bool CurrResult = false;
                for (var columnEnumerator = colEditable.GetEnumerator(); columnEnumerator.MoveNext();)
                {
                    var columnName = columnEnumerator.Current;
                    // AllowEdit is a column setting, not a cell setting, so a later node
                    // overwrites an earlier node's result. For example, if the split gives
                    // ["Qty","Price"] and the editable list is ["Qty","Memo"], Qty becomes
                    // editable. Memo changes only when its value matches selection, and then it
                    // becomes non-editable.
                    if ((CurrResult = arr.Contains(columnName)) || Convert.ToString(node[columnName]).SameStr(selection)) spec.Columns[columnName].OptionsColumn.AllowEdit = CurrResult;
                }
            }
        }
        #endregion Public methods
    }
}
