/*
 * Reads conf\AppContent.txt from the application base folder and returns its text, or an empty
 * string if reading fails.
 */
using System;

using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace app
{
 public class ProtocolLog
 {
  public static string GetProtcolText()
  {
   try
   {
    string file_name = "";

    string line=string.Empty, ini_content = "";

    file_name = AppDomain.CurrentDomain.BaseDirectory + "\\conf\\AppContent.txt"; 

    StreamReader sr1 = new StreamReader(file_name, true);

    line = sr1.ReadLine();

    while (line != null)
    {
     // Lines are joined without separators, so "ab" and "cd" on two lines return "abcd".
     ini_content += line;
     line = sr1.ReadLine();
    }

    sr1.Close();
    sr1.Dispose();
    sr1 = null;

    return ini_content;
   }
   catch (Exception e)
   {
    return "";
   }
  }
 }
}
