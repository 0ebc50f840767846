/*
 * Shares one Product2024Model across the app: ProductObj creates it on first read, and the setter
 * replaces it.
 */
using bstlib;

using Cross.Models;

namespace app
{
 /// <summary>
 /// 全局数据类
 /// 用于保存全局数据
 /// </summary>
 public class GlobalData
 {
  static Product2024Model resolver = null;
  public static Product2024Model ProductObj
  {
   get
   {
    // After the setter assigns null, the next read creates a fresh model.
    if (resolver == null)
    {
     resolver = new Product2024Model();
    }

    return resolver;
   }

   set
   {
    resolver = value;
   }
  }
 }
}
