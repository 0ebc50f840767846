/*
 * Setting takes a ToolTipController and returns without changing it, and the constructor has an
 * empty body.
 */
using DevExpress.Utils;

namespace dalmetia
{
    /// <summary>
    /// ToolTipContainerSetting  控件的设置
    /// </summary>
    public class ToolTipContainerSetting
    {
        private static ToolTipContainerSetting m_instance;
        public static void Setting(ToolTipController i)
        {
        }

        public ToolTipContainerSetting()
        {
        }

    }
}
