using System;
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public static class RepositoryPlug_TextEdit_SettingActions
    {
        /// <summary>
        /// pol has no default and must be supplied; temp may be omitted.
        /// </summary>
        /// <summary>
        /// pol: 值改变后以新值调用; temp: 值改变前以新值调用
        /// </summary>
        public static void SettingValidActions(this RepositoryItemTextEdit config, Action<object> pol, Action<object> temp = null)
        {
            config.EditValueChanged += (sender, e) => pol(((DevExpress.XtraEditors.TextEdit)sender).EditValue);
            if (temp != null) config.EditValueChanging += (sender, e) => temp(e.NewValue);
        }
    }
}
