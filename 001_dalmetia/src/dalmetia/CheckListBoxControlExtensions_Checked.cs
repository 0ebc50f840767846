/*
 * Checks or unchecks every item of a CheckedListBoxControl by index; an empty list is left as it
 * is.
 */
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static partial class CheckListBoxControlExtensions
    {
        // 全部项 选中/取消
        static void SetAllItemChecked(CheckedListBoxControl list, bool check)
        {
            for (int i = 0; i < list.Items.Count; i++)
                list.SetItemChecked(i, check);
        }
    }
}
