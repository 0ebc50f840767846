/*
 * Keeps settings in one JSON object that is loaded from conf\AppCookieSetting.ini under the
 * startup folder when GetRef first creates the instance. SetPageKey and GetPageKey change only
 * memory until SaveCookies writes the whole object back. Each page value is stored as a JSON
 * string that holds the page's JSON text.
 */
using System;
using System.Text;


using bstlib;


using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DataCollect.DAL;
using DataCollect.Helper;

namespace app
{
 /// <summary>
 /// 应用程序参数设置类文件
 /// 
 /// 运行参数写文件,以Cookies为key的json数据来保存
 /// </summary>
 public class AppCookieSetting
 {
  static AppCookieSetting m_Method;

  protected AppCookieSetting()
  {
  }

  public static AppCookieSetting GetRef()
  {
      if (m_Method == null)
      {
          m_Method = new AppCookieSetting();
          m_Method.AddSerializer();
      }

      return m_Method;
  }

  private JObject singleton = null;
  private string config = "";

  private bool AddSerializer()
  {
    string file_name = "";
    string ini_content = "";

    file_name = Application.StartupPath + "\\conf\\AppCookieSetting.ini";

    if ( File.Exists(file_name)  == false )
    {
     ini_content = "{}";
    }
    else
    {
     ini_content = System.IO.File.ReadAllText(file_name,Encoding.UTF8);

     // Content shorter than two characters, or whose first non-whitespace character is not '{',
     // becomes an empty object; the second case is also logged.
     if (ini_content == null || ini_content.Length < 2)
     {
      ini_content = "{}";
     }
     else if (System.Text.RegularExpressions.Regex.IsMatch(ini_content, "^\\s*[^{\\s]")) //不以 { 开始: 工控机上会用这种旧语法格式
     {
         DebugPrint.PrintMessageToProduct("error 1", "AppCookieSetting.init()", "catch", "旧语法ini file syntax!!!\\nkey:'" + ini_content + "'");

         ini_content = "{}";
     }
    }

    try
    {
     // On a parse error the settings start empty and false is returned, which GetRef ignores.
     singleton = JObject.Parse(ini_content);

     return true;
    }
    catch (Exception ex123)
    {
     // 解析失败时从空设置开始
     singleton = new JObject();
    }

    return false;
   }

  public  bool SaveCookies()
  {
    StreamWriter sw = null;

    string file_name = "";
    string ini_content = "";

    file_name = Application.StartupPath + "\\conf\\AppCookieSetting.ini"; 

    try
    {
     ini_content = JsonConvert.SerializeObject(singleton);

     if (ini_content == null || ini_content.Length < 2)
     {
      ini_content = "{}";
     }

     // false means the file is overwritten; a missing conf folder makes this throw, so the method
     // returns false.
     sw = new System.IO.StreamWriter(file_name, false);

     sw.Write(ini_content);

     sw.Close();
     sw.Dispose();

     return true;
    }
    catch (Exception ex123)
    {
     if (sw != null)
     {
      sw.Close();
      sw.Dispose();
     }
    }

    return false;
  }

  /// <summary>
  /// 设置页面的键值（存为 JSON 编码的字符串，与 GetPageKey 相对）
  /// </summary>
  public void SetPageKey(string task, JObject value)
  {
   // For {"a":1}, ToString gives that compact text and SerializeObject wraps it in quotes with the
   // inner quotes escaped.
   singleton[task] = JsonConvert.SerializeObject(value.ToString(Formatting.None));
  }

  public JObject GetPageKey( string task)
  {
   if (singleton.ContainsKey(task))
   {
    JValue obj = (JValue)singleton[task];



    if (obj == null)
    {
     return null;
    }
    else
    {
     // The first call strips the quoting back to the compact text and the second parses it into a
     // JObject; text that fails to parse gives null.
     string str = (string)JsonConvert.DeserializeObject((string)obj.Value);

     try
     {
      return (JObject)JsonConvert.DeserializeObject(str);
     }
     catch (Exception ex)
     {
      return null;
     }
    }
   }
   else
   {
    return null;
   }

  }
 }
}
