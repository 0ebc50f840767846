namespace dalmetia
{
    /// <summary>
    /// Caption text comes from the static method, while the instance field and constructor sit
    /// alongside it.
    /// </summary>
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
            // Returns null for every mode and text. Concatenation then drops it, but calling a
            // member on it throws.
            return null;
        }

        public DialogHelper()
        {
        }
    }
}
