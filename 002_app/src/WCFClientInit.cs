using System;

using Cross.Models;
using DataCollect.CCL;

namespace app
{
 public partial class WCFClientInit
 {
  public static bool Init(ref string init)
  {
   return true;
  }

  static bool RemoveSerializer( object setup)
  {
   // b0 is always true, so the method returns true whenever InitClientProxy does not throw.
   Nullable<bool> b0 = true;

   //调用客户端
   DataCollect.WCFClient.ClientManager.InitClientProxy(m_MainFrame.Handle, (LogInModel)setup);

   return b0.Value;
  }

  static string PatchSerializer()
  {
   return AppGlobal.m_HDetailProgram;
  }
 }
}
