/*
 * Builds a hash key for a link model from its SkuId, and picks out the first line of a multi-line
 * task text that contains 已, or null if no line does.
 */
using bstlib.Helper;
using DataCollect.Models;
using System;
using System.Linq;
using System.Security.Cryptography;

namespace app
{
    public class JdLinkHelper
    {
        /// <summary>
        /// 获取 标准链接的md5码
        /// </summary>
        /// <param name="first"></param>
        /// <returns></returns>
        public static string GetMd5(JdLinkModel first)
        {
            // Example: SkuId 123 becomes "000000000123"; ids of twelve or more characters stay
            // unchanged.
            var key = first.SkuId.ToString().PadLeft(12, '0');
            return bstlib.Helper.Misc.GetMd5ByMD5(key);
        }

        public static string GetStdLink(string task)
        {
            var first = task.Split('\n').Select(k => k.ToString()).Where(x => x.Contains("已")).FirstOrDefault();
            if (string.IsNullOrEmpty(first) == false)
            {
                return first;
            }
            return null;
        }
    }
}
