/*
 * Runs startup and shutdown work from one shared instance. DoStart and DoEnd take the same lock:
 * DoStart wires logging, sets the allowed TLS protocols and hooks StartClient onto the WinForms
 * idle event so the service login waits for the main window; DoEnd saves the settings file and
 * logs the exit.
 */
using bstlib;

using bstcs;

using dalmetia;
using DataCollect.CCL;
using log4net;
using DataCollect.DAL;
using DataCollect.Conf;

namespace app
{
 /// <summary>
 /// 应用程序启动静态对象
 /// 
 /// 开始准备相关的工作
 /// </summary>
 public class AppStart
 {
  ILog m_Producer;

  protected AppStart()
  {}

  static AppStart _Reader = null;
  public static AppStart GetRef()
  {
   if(_Reader == null)
   {
    _Reader = new AppStart();
   }
   return _Reader;
  }

  public bool SetLog( ILog res)
  {
   m_Producer = res;

   return true;
  }

  static object m_Printer = new object();

  public bool DoStart()
  {
   lock (m_Printer)
   {
    SetLog(AppLog.SystemLog);
    // 其余 log4net 日志（按类型取的 logger）写到运行日志
    var repo = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository(typeof(AppStart).Assembly);
    // Appenders already on the root are skipped, so a second DoStart call adds no duplicates.
    foreach (var a in ((log4net.Repository.Hierarchy.Logger)AppLog.RLog.Logger).Appenders)
     if (!repo.Root.Appenders.Contains(a)) repo.Root.AddAppender(a);
    PopSerializer();
    m_Producer.Info("程序启动");
    // 主窗口建立后再登记到本地服务
    System.Windows.Forms.Application.Idle += StartClient;
   }
   return true;
  }

  static void StartClient(object sender, System.EventArgs e)
  {
   // Idle fires repeatedly; until the main window handle exists this returns and waits for the
   // next idle.
   if (WCFClientInit.m_MainFrame == null || !WCFClientInit.m_MainFrame.IsHandleCreated)
    return;
   // Unsubscribing first makes the login run only once; the version message is sent even when the
   // login fails.
   System.Windows.Forms.Application.Idle -= StartClient;
   string msg = "";
   if (!WCFClientInit.Init(ref msg))
    LogHelper.AddRedLog("本地服务连接失败：" + msg);
   WelcomeHelper.SendVersionMsg();
  }

  public bool DoEnd()
  {
   lock (m_Printer)
   {
    AppCookieSetting.GetRef().SaveCookies();
    // The null check covers DoEnd being called before DoStart has set the logger.
    m_Producer?.Info("程序退出");
   }
   return true;
  }

  private bool PopSerializer(  )
  {
   System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

   // Only this value stays in effect, allowing TLS 1.2, 1.1 and 1.0 for later web requests.
   System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12 | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls;

   return true;
  }

  private bool AwakeSerializer(  )
  {
   return true;
  }

  private bool CollectSerializer(  )
  {
   return true;
  }

  private void PushSerializer(  )
  {
  }

  private void ManageSerializer(  )
  {
  }
 }
}
