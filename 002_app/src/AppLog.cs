/*
 * Creates the static log4net loggers SystemLog, ErrorLog and RLog, each from
 * AttributeStruct.InsertStatus with a file path taken from AppGlobal.
 */
using log4net;


using DataCollect.CCL;
using DataCollect.DAL;

namespace app
{
 public class AppLog
 {
  public static readonly log4net.ILog SystemLog = AttributeStruct.InsertStatus(AppGlobal.SystemLogFile, AttributeStruct.TestStatus);
     
  public static readonly log4net.ILog ErrorLog = AttributeStruct.InsertStatus(AppGlobal.ErrorLogFile, AttributeStruct.TestStatus);

  public static readonly log4net.ILog RLog = AttributeStruct.InsertStatus(AppGlobal.RLogFile, AttributeStruct.TestStatus);
   public AppLog()
  {
  }
 }
}
