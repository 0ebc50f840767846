// Stands in for the maker's bstcs library: what 003_alvonor needs from it.
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace bstcs
{
    public class CalMd5
    {
        /// <summary>UTF-8 文本的 MD5，32 位小写十六进制</summary>
        public static string CalculateMD5Hash(string text)
        {
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
        }
    }
}
