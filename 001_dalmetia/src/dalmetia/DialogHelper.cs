/*
 * Builds a dialog caption by putting an action word chosen by the run mode in front of the given
 * name. The add, copy-add, modify and read-only modes each get their own prefix.
 */
namespace dalmetia
{
    public class DialogHelper
    {
        internal static DialogHelper m_instance = null;

        /// <summary>
        /// 获取对话框的标题文字
        /// </summary>
        /// <param name="task">操作模式</param>
        /// <param name="col"></param>
        /// <returns></returns>
        public static string GetCaptionTitle(EDialogRunMode task, string col)
        {
            switch (task)
            {
                case EDialogRunMode.eAddMode: return "添加" + col;
                case EDialogRunMode.eCopyAddModel: return "复制添加" + col;
                case EDialogRunMode.eMofifyMode: return "修改" + col;
                case EDialogRunMode.eReadOnlyMode: return "查看" + col;
                // Any other mode value returns col unchanged, with no prefix.
                default: return col;
            }
        }

        public DialogHelper()
        {
        }
    }
}
