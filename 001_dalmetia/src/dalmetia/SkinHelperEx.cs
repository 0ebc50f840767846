/*
 * Switches the application's default DevExpress look and feel to a named skin, after enabling form
 * skins and registering the bonus skins.
 */
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace dalmetia
{
    public class SkinHelperEx
    {
        #region 皮肤设置器
        /// <summary>
        /// 皮肤设置器 调用
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SkinSetting(string spec = "Lilian")
        {
            DevExpress.Skins.SkinManager.EnableFormSkins();
            DevExpress.UserSkins.BonusSkins.Register();
            // Runs after registration so a skin name from the bonus set can be selected.
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(spec);
        }
        #endregion
    }
}
