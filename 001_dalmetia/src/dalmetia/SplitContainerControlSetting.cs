/*
 * Setting passes the given SplitContainerControl to that control's own Setting call and adds no
 * state of its own.
 */
using DevExpress.XtraEditors;

namespace dalmetia
{
    /// <summary>
    /// SplitContainerControlSetting  控件的设置
    /// </summary>
    public class SplitContainerControlSetting
    {
        private static SplitContainerControlSetting m_instance;
        public static void Setting(SplitContainerControl instance)
        {
            instance.Setting();
        }

        public SplitContainerControlSetting()
        {               
        }

    }
}
