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
  /// <summary>
  /// The instance is created on the first call and reused afterwards.
  /// </summary>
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
   return true;
  }

  public bool DoEnd()
  {
   return true;
  }

  private bool PopSerializer(  )
  {
   // The second assignment replaces the first, so TLS 1.2, 1.1 and 1.0 are all allowed. The
   // setting applies to the whole process.
   System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;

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
