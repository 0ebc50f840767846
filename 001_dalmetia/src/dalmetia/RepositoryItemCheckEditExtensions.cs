/*
 * Extension methods that give check box editors an SVG XP look. SettingMultiSelect also maps the
 * check states to booleans and clears the editor's caption text whenever its value changes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public static class RepositoryItemCheckEditExtensions
    {

        public static void SetXPStyle(this RepositoryItemCheckEdit instance)
        {
            instance.CheckBoxOptions.Style = CheckBoxStyle.SvgXPStyle;
        }

        public static void SettingMultiSelect(this RepositoryItemCheckEdit setup)
        {
            setup.CheckBoxOptions.Style = DevExpress.XtraEditors.Controls.CheckBoxStyle.SvgXPStyle;
            setup.AutoHeight = false;
            setup.ValueChecked = true;
            setup.ValueUnchecked = false;
            // default(bool) is false, so the grayed state stores the same value as unchecked.
            setup.ValueGrayed = default(bool);
            setup.Name = "多选框";

            setup.EditValueChanged += CalcModel;
            setup.CheckedChanged += CalcModel;
        }


        /// <summary>
        /// The object-typed parameters let this one method serve both events, and senders that are
        /// not CheckEdit are left untouched.
        /// </summary>
        static void CalcModel(object info, object caller)
        {
            var pb = info as CheckEdit;
            if (pb != null)
                pb.Text = null;
        }
    }
}
