namespace DataCollect.Helper
{
 /// <summary>
 /// 本地服务的连接常量
 /// </summary>
 public static class WCFConstant
 {
  /// <summary>
  /// 本机局域网地址
  /// </summary>
  public static string ip = "127.0.0.1";

  /// <summary>
  /// 本地服务地址
  /// </summary>
  public static string server = "127.0.0.1:8791";
 }
}
