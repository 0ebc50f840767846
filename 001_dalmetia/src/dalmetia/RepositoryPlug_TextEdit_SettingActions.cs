using System;
using DevExpress.XtraEditors.Repository;

namespace dalmetia
{
    public static class RepositoryPlug_TextEdit_SettingActions
    {
        /// <summary>
        /// pol has no default and must be supplied; temp may be omitted.
        /// </summary>
        public static void SettingValidActions(this RepositoryItemTextEdit config, Action<object> pol, Action<object> temp = null)
        {
        }
    }
}
