/*
 * Fills and reads DevExpress ComboBoxEdit lists by wrapping every entry in a MyComboItem, which
 * pairs display text with an attached value. AddNames, both AddItems overloads and callers of
 * AddItem all add entries through AddItem. SetDataSourceEx instead replaces the whole list with
 * ready-made items. GetUserData, GetUserText and the two SelectItem methods cast the selected
 * item, or every list entry, to MyComboItem. The list must therefore hold only such wrappers, or
 * those casts throw InvalidCastException.
 */
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Newtonsoft.Json.Linq;

/// <summary>
/// ComboBoxEdit系 エクステンション
/// </summary>
/// <remarks>
/// SetDataSource()後のデータ取得用に中間クラスを使用している
/// static Clss
///        MyComboItem   中間クラス
///        AddItems()     中間クラスの配列化
///        (log)ComboBoxEdit.Properties.Items.Clear();
///        (log)ComboBoxEdit.Properties.Items.Add(item);
/// </remarks>
namespace dalmetia
{
    public static class ComboBoxEditExtensions
    {
        //Itemをセット従来型 name のみセットされている
        public static void AddNames(this ComboBoxEdit comboBoxEdit1, List<string> objList)
        {
            //用途別OVERLOAD
            foreach (var obj in objList)
            {
                // Each name is added with a null attached value.
                comboBoxEdit1.AddItem(obj, null);
            }
        }

        //Itemをセット リスト内が同じオブジェクトのみ
        public static void AddItems<T>(this DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit1, List<T> objList)
        {
            //用途別OVERLOAD
            foreach (var obj in objList)
            {
                // The display text is read by reflection from a public property named exactly
                // "name" on each element's runtime type. If that property is absent or its value
                // is null, the call throws NullReferenceException, and elements added before it
                // stay in the list.
                comboBoxEdit1.AddItem(obj.GetType().GetProperty("name").GetValue(obj, null).ToString(), obj);
            }
        }

        //Itemをセット中間クラス利用
        public static MyComboItem AddItem(this ComboBoxEdit comboBoxEdit1, string name, object obj)
        {
            // Returns the created wrapper so callers can keep a reference to the exact list entry.
            var item = new MyComboItem(name, obj);
            comboBoxEdit1.Properties.Items.Add(item);
            return item;
        }

        //配列JObjectをセット、IDはzero= 回標準仕様
        public static void AddItems(this ComboBoxEdit comboBoxEdit1, JArray arr, int tagID=0)
        {
            // Each array element must be a JObject, because the foreach cast throws
            // InvalidCastException on any other token.
            foreach (JObject jobj in arr)
            {
                MyComboItem item=null; ;

                if (tagID > 0)
                {
                   // With tagID above 0 the value comes from the key "tag_" plus the number, so
                   // tagID 3 reads "tag_3". A missing key makes GetValue return null and ToString
                   // throw. Both branches pass the value to AddItem as a string, so
                   // SelectItemByValue needs a string to match.
                   item=comboBoxEdit1.AddItem(jobj.GetValue("data").ToString(), jobj.GetValue("tag_" + tagID.ToString()).ToString());
                }
                else
                {
                    item=comboBoxEdit1.AddItem(jobj.GetValue("data").ToString(), jobj.GetValue("id").ToString());
                }
            }

        }

        /// <summary>
        /// MyコンボアイテムのUserDataGet
        /// </summary>
        /// <param name="comboBoxEdit1"></param>
        /// <returns></returns>
        public static object GetUserData(this ComboBoxEdit comboBoxEdit1)
        {
            return ((MyComboItem)comboBoxEdit1.SelectedItem)?.ToValue;
        }

        public static T GetUserData<T>(this ComboBoxEdit comboBoxEdit1)
        {
            // With nothing selected, the null-conditional yields null, and the cast passes that
            // null through for reference types and nullable T.
            return (T)((MyComboItem)comboBoxEdit1.SelectedItem)?.ToValue;
        }

        /// <summary>
        /// TextGet
        /// </summary>
        /// <param name="comboBoxEdit1"></param>
        /// <returns></returns>
        public static string GetUserText(this ComboBoxEdit comboBoxEdit1)
        {
            return ((MyComboItem)comboBoxEdit1.SelectedItem)?.ToText;
        }

        public static void SetDataSourceEx(this ComboBoxEdit comboBoxEdit1, IList<MyComboItem> list, int row_helper=0)
        {
            // Items, text and DisplayFormat are cleared first, so each call starts from an empty
            // box even when the new list is empty.
            comboBoxEdit1.Properties.Items.Clear();
            comboBoxEdit1.Text = "";
            comboBoxEdit1.Properties.DisplayFormat.Format = null;

            // Initializer 
            if (list == null || list.Count == 0)
            {
                // Null and empty lists both end here with no selection.
                comboBoxEdit1.SelectedIndex = -1;
                return;
            }

            foreach (var item in list)
            {
                comboBoxEdit1.Properties.Items.Add(item);
            }
                // row_helper picks the initial selection, and the default 0 selects the first
                // item.
                comboBoxEdit1.SelectedIndex = row_helper;
        }

        /// <summary>
        /// DataSourceから、指定したテキストのアイテムを選択します。
        /// </summary>
        /// <param name="name">選択するテキスト</param>
        /// <returns></returns>
        public static bool SelectItemByText(this ComboBoxEdit comboBoxEdit1, string name)
        {
            // 指定したテキストと一致する値が見つかるまでループ
            foreach (MyComboItem item in comboBoxEdit1.Properties.Items)
            {
                // テキスト（表示値）が一致した場合
                if (item.ToText == name)
                {
                    // 選択する
                    comboBoxEdit1.SelectedItem = item;

                    // Items are scanned in list order, so with duplicate texts the first match is
                    // selected. The string comparison is ordinal and case-sensitive.
                    return true;
                }
            }

            // When nothing matches, the current selection is left unchanged.
            return false;
        }

        /// <summary>
        /// DataSourceから、指定した値のアイテムを選択します。
        /// </summary>
        /// <param name="obj">選択する値</param>
        /// <returns></returns>
        public static bool SelectItemByValue(this ComboBoxEdit comboBoxEdit1, object obj)
        {
            // 指定した値と一致する値が見つかるまでループ
            foreach (MyComboItem item in comboBoxEdit1.Properties.Items)
            {
                // 値が一致した場合
                if (Equals(item.ToValue, obj))
                {
                    // 選択する
                    comboBoxEdit1.SelectedItem = item;

                    // Object.Equals treats two nulls as equal and also compares by type, so the
                    // string "5" does not match the integer 5.
                    return true;
                }
            }

            return false;
        }
    }
}
