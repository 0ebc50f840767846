namespace dalmetia
{
    /// <summary>
    /// 选项选择面板 (SelectDialog 内容区)
    /// </summary>
    public class SelectDialogControl : System.Windows.Forms.UserControl
    {
    }
}
