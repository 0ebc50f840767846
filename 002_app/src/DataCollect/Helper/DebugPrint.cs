/*
 * Collects timestamped debug lines in one shared buffer for display in the update log. Both
 * methods lock the buffer, so writers on any thread can append while it is being read.
 */
using System;
using System.Text;

namespace DataCollect.Helper
{
 /// <summary>
 /// 调试信息：保存输出的信息，供更新日志显示
 /// </summary>
 public static class DebugPrint
 {
  static readonly StringBuilder m_Text = new StringBuilder();

  public static void PrintMessageToProduct(params string[] parts)
  {
   lock (m_Text)
   {
    // Parts are joined with single spaces after the timestamp, e.g. ("load", "ok") gives the time
    // followed by "load ok".
    m_Text.AppendLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + string.Join(" ", parts));
   }
  }

  public static string GetText_2()
  {
   lock (m_Text)
   {
    return m_Text.ToString();
   }
  }
 }
}
