/*
 * Extension helpers for strings, objects, JSON tokens and file dialogs, plus two null tests and a
 * bit counter. AsJObject and ResetProperty chain, which lets an object such as a control's Tag
 * hold a JObject that is read and updated in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace dalmetia
{
    /// <summary>
    /// 通用扩展方法
    /// </summary>
    public static class Exts
    {
        /// <summary> 列表文本分隔符 </summary>
        public static readonly char[] Arr_Expecting = { ',', '，', ';', '|' };

        public static bool EmptyEx(this string s) => string.IsNullOrEmpty(s);

        /// <summary>
        /// Ordinal, case-sensitive comparison; two nulls count as equal.
        /// </summary>
        public static bool SameStr(this string s, string other) => string.Equals(s, other);

        public static bool _IsNotNull(this object o) => o != null;

        /// <summary>
        /// Convert.ToDecimal gives 0 for null and throws on a value it cannot convert.
        /// </summary>
        public static decimal ToDecimal(this object o) => Convert.ToDecimal(o);

        public static void ForEach<T>(this T[] arr, Action<T> act) => Array.ForEach(arr, act);

        /// <summary>
        /// False for any token that is not a JObject, including null.
        /// </summary>
        public static bool CheckExistProperty(this JToken tok, string name) => tok is JObject jo && jo.Property(name) != null;

        /// <summary> Tag 等对象作为 JObject: JObject 原样返回, 文本按 JSON 解析, null 给新对象 </summary>
        public static JObject AsJObject(this object o) =>
            o as JObject ?? (o == null ? new JObject() : o is string s ? JObject.Parse(s) : JObject.FromObject(o));

        /// <summary>
        /// Adds or overwrites the property, then returns the same object so calls can chain.
        /// </summary>
        public static JObject ResetProperty(this JObject jo, string name, JToken value)
        {
            jo[name] = value;
            return jo;
        }

        /// <summary>
        /// Allows a single file only; a cancel gives (false, "").
        /// </summary>
        public static (bool flag, string fileName) OpenFile(this OpenFileDialog dlg, string type)
        {
            dlg.Filter = type;
            dlg.Multiselect = false;
            return dlg.ShowDialog() == DialogResult.OK ? (true, dlg.FileName) : (false, string.Empty);
        }

        /// <summary>
        /// A cancel gives false with an empty list, never null.
        /// </summary>
        public static (bool isok, List<string> files) OpenFiles(this OpenFileDialog dlg, string type)
        {
            dlg.Filter = type;
            dlg.Multiselect = true;
            return dlg.ShowDialog() == DialogResult.OK ? (true, dlg.FileNames.ToList()) : (false, new List<string>());
        }
    }

    public static class Check
    {
        public static bool IfDefined(object o) => o != null;
        public static bool IsNull(object o) => o == null;
    }

    public static class BitHash
    {
        /// <summary> 对 0..31 每一位调用 f, 返回结果非零的位数 </summary>
        public static uint Query(uint value, Func<uint, int, int> f)
        {
            // Counts how many of the 32 bit positions f reports as non-zero. With f returning
            // (value >> r) & 1, a value of 5 gives 2.
            uint n = 0;
            for (int r = 0; r < 32; r++)
                if (f(value, r) != 0) n++;
            return n;
        }
    }
}
