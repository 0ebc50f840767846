/*
 * Logs the app in to the local service with the main window handle, the IP found at startup and
 * the program name from AppGlobal.
 */
using System;

using Cross.Models;
using DataCollect.CCL;

namespace app
{
 public partial class WCFClientInit
 {
  /// <summary>
  /// 以主窗口句柄登记到本地服务；失败时 init 为错误信息
  /// </summary>
  public static bool Init(ref string init)
  {
   try
   {
    return RemoveSerializer(new LogInModel { ip = DataCollect.Helper.WCFConstant.ip, program = PatchSerializer() });
   }
   catch (Exception ex)
   {
    init = ex.Message;
    return false;
   }
  }

  static bool RemoveSerializer( object setup)
  {
   Nullable<bool> b0 = true;

   //调用客户端
   DataCollect.WCFClient.ClientManager.InitClientProxy(m_MainFrame.Handle, (LogInModel)setup);

   // b0 is never changed, so the result is true whenever InitClientProxy does not throw.
   return b0.Value;
  }

  static string PatchSerializer()
  {
   return AppGlobal.m_HDetailProgram;
  }
 }
}
