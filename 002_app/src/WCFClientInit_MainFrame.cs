namespace app
{
 public partial class WCFClientInit
 {
  /// <summary>
  /// 主窗口
  /// </summary>
  public static MainFrame m_MainFrame;
 }
}
