/*
 * Finds the machine's local network address at startup and stores it in WCFConstant.ip, which the
 * client login sends later; Init ignores whether an address was found.
 */
using System;
using bstlib;


using DataCollect.CCL;
using DataCollect.Helper;
using System.Net;
using DataCollect.Conf;
using DataCollect.DAL;

namespace app
{
 /// <summary>
 /// APP初始化程序的类
 /// </summary>
 public class AppInit
 {

  /// <summary>
  /// 初始化程序时，进行的操作
  /// </summary>
  public static void Init()
  {
   VisitSerializer(0);
  }

  /// <summary>
  /// 获取当前网络ip
  /// </summary>
  /// <param name="first_size"></param>
  /// <returns></returns>
  static bool VisitSerializer(int first_size)
  {
   try
   {
    string hostName = Dns.GetHostName();
    IPHostEntry ipHost = Dns.GetHostEntry(hostName);

    for (int i = 0; i < ipHost.AddressList.Length; i++)
    {
     System.Net.IPAddress ip = ipHost.AddressList[i];

     if (ip.AddressFamily.ToString() == "InterNetwork")
     {
      if (ip.ToString().IndexOf("192.168") >= 0)
      {
        WCFConstant.ip = ip.ToString();

        return true;
       }
      }
     }

   }
   catch (Exception ex)
   {
    DebugPrint.PrintMessageToProduct("getip", ex.Message, "");

    return false;
   }

   return false;
  }
 }
}
