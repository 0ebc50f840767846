/*
 * GetLogText returns the text from DebugPrint.GetText_2 unchanged.
 */
using bstlib;

using DataCollect.CCL;
using DataCollect.DAL;
using Newtonsoft.Json.Linq;
using DataCollect.Helper;
using DevExpress.XtraEditors;
using DataCollect.Models;
using Cross.Models;
using Newtonsoft.Json;

namespace app
{
 public class UpdateLog
 {
  public static string GetLogText()
  {
   return DataCollect.Helper.DebugPrint.GetText_2();
  }
 }
}
