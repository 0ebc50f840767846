// Stand-in for the maker's library bstlib (not served here).
using System.Security.Cryptography;
using System.Text;

namespace bstlib.Helper
{
    public static class Misc
    {
        /// <summary>
        /// The MD5 of the text's UTF-8 bytes, as 32 lower-case hex digits.
        /// </summary>
        public static string GetMd5ByMD5(string text)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? "")))
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
    }
}

namespace bstlib
{
    internal static class NamespaceMarker { }
}
