/*
 * Fills DevExpress combo-box repository items with plain values, with MyComboItem entries holding
 * val, txt and cmt, or with colour items. Entries can come from lists or from a JArray. The JArray
 * overload builds its entries first. It then appends them or hands them to SetDataSourceEx, which
 * clears the existing items before adding. The colour overload also hooks a DrawItem handler that
 * paints each colour entry's text in that entry's own colour.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using System.Runtime.CompilerServices;

/// ============================================================
/// DevExpress RepositoryItemComboBox Controls Extensions
/// ============================================================

namespace dalmetia
{
    public static class RepositoryItemComboBoxExtensions
    {
        /// <summary>
        /// 添加下拉选择框选项
        /// </summary>
        /// <param name="reference">目标 RepositoryItemComboBox</param>
        /// <param name="b">选项名称列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddNames(this RepositoryItemComboBox reference, List<string> b)
        {
            // Adds the strings in list order. The existing items are kept, so repeated calls
            // append duplicates.
            for (var enumerator = b.GetEnumerator(); enumerator.MoveNext();)
            {
                var current = enumerator.Current;
                reference.Items.Add(current);
            }
        }

        /// <summary>
        /// 添加下拉选择框选项
        /// </summary>
        /// <param name="setup">目标 RepositoryItemComboBox</param>
        /// <param name="pred">选项列表</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems<T>(this RepositoryItemComboBox setup, List<T> pred)
        {
            for (var enu = pred.GetEnumerator(); enu.MoveNext();)
            {
                // Each element goes into Items as an object of type T, without any conversion.
                setup.Items.Add(enu.Current);
            }
        }

        /// <summary>
        /// 向目标 RepositoryItemComboBox 插入选项并获取这个选项
        /// </summary>
        /// <param name="ident">目标 ComboBox</param>
        /// <param name="ord">选项值</param>
        /// <param name="consumer">选项附加信息</param>
        /// <returns>获得的选项</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MyComboItem AddItem(this RepositoryItemComboBox ident, string ord, object consumer)
        {
            // txt is left unset here, and the caller gets back the same instance that was added,
            // so it can change it later.
            var current = new MyComboItem
            {
                val = ord,
                cmt = consumer
            };
            ident.Items.Add(current);
            return current;
        }

        /// <summary>
        /// 向目标 ComboBox 添加选项列表
        /// </summary>
        /// <param name="asset">目标 RepositoryItemComboBox</param>
        /// <param name="cust">包含目标选项的 JArray 对象, { Value, [Text | Name], [Code | Index] }</param>
        /// <param name="mean_filter">1：替换现有选项；其他：追加到现有选项之后</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddItems(this RepositoryItemComboBox asset, JArray cust, int mean_filter = 0)
        {
            var lis = new List<MyComboItem>();
            for (var enumerator = cust.GetEnumerator(); enumerator.MoveNext();)
            {
                var j_Tok = enumerator.Current;
                var current = new MyComboItem();
                // Text comes from "Text", then from "Name", and otherwise from the token's first
                // child. For example, {"Name":"Red","Code":3} gives txt "Red".
                if (j_Tok.CheckExistProperty("Text")) current.txt = j_Tok["Text"].ToString();
                else if (j_Tok.CheckExistProperty("Name")) current.txt = j_Tok["Name"].ToString();
                else current.txt = j_Tok[0].ToString();
                // When no "Value" exists, val copies txt, so the Red example ends with val "Red".
                if (j_Tok.CheckExistProperty("Value")) current.val = j_Tok["Value"].ToString();
                else current.val = current.txt;
                // cmt holds the JToken itself for "Code" or "Index", but the txt string as a
                // fallback. In the Red example, cmt is the token 3.
                current.cmt = j_Tok.CheckExistProperty("Code") ? j_Tok["Code"] : j_Tok.CheckExistProperty("Index") ? j_Tok["Index"] : current.txt;
                lis.Add(current);
            }
            // Only a value of 1 replaces the items. 0 and every other number append the new
            // entries after the existing ones.
            if (mean_filter == 1) asset.SetDataSourceEx(lis);
            else
            {
                for (var enumerator = lis.GetEnumerator(); enumerator.MoveNext();)
                {
                    asset.Items.Add(enumerator.Current);
                }
            }
        }

        /// <summary>
        /// 用指定的选项表替换下拉选项
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox asset, IList<MyComboItem> cont)
        {
            // Clearing first means the list given here becomes the whole item set.
            asset.Items.Clear();
            for (var enumerator = cont.GetEnumerator(); enumerator.MoveNext();)
            {
                asset.Items.Add(enumerator.Current);
            }
        }

        /// <summary>
        /// 应用颜色表到指定的 LookUpItem 表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetDataSourceEx(this RepositoryItemComboBox def, IList<MyComboColorItem> caller)
        {
            // Non-colour items already in the list are dropped, just as in the MyComboItem
            // overload.
            def.Items.Clear();
            for (var enumerator = caller.GetEnumerator(); enumerator.MoveNext();)
            {
                var current = enumerator.Current;
                def.Items.Add(current);
            }
            // One DrawItem handler however often this is called.
            def.DrawItem -= DrawColorItem;
            def.DrawItem += DrawColorItem;
        }

        /// <summary>
        /// Runs for every drawn list row. It changes only the foreground colour. Background and
        /// font stay as the editor's defaults.
        /// </summary>
        static void DrawColorItem(object sender, ListBoxDrawItemEventArgs e)
        {
            var items = ((DevExpress.XtraEditors.ComboBoxEdit)sender).Properties.Items;
            // The sender is the editor, so items are read from its Properties. The index check
            // skips draws with no valid row. Rows that are not MyComboColorItem keep their default
            // colour.
            if (e.Index >= 0 && e.Index < items.Count && items[e.Index] is MyComboColorItem colorItem)
            {
                e.Appearance.ForeColor = colorItem.ColorObj;
            }
        }
    }
}
