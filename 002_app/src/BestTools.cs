/*
 * Small static helpers: regex extraction and replacement, a modeless message window, a stored code
 * string, one shared wait window and a keyed message lookup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace app
{
    /// <summary>
    /// 常用小工具
    /// </summary>
    public static class BestTools
    {
        /// <summary> 最近一次保存的代码文本 </summary>
        public static string Code;

        /// <summary> 第一处匹配的第1组，无匹配时为 "" </summary>
        public static string TryGetMatchString(string text, string pattern)
        {
            // Null text is matched as empty. Text "id=42" with pattern @"id=(\d+)" gives "42"; a
            // pattern with no group gives "" because the missing group reports an empty value.
            var m = Regex.Match(text ?? "", pattern);
            return m.Success ? m.Groups[1].Value : "";
        }

        /// <summary> 把第一处匹配换成 format(匹配文本)，无匹配时原样返回 </summary>
        public static string TryGetMatchString(string text, string pattern, Func<string, string> format)
        {
            var m = Regex.Match(text ?? "", pattern);
            // Only the first match is replaced: text "a1b2" with pattern @"\d" and a format that
            // adds brackets gives "a[1]b2".
            return m.Success ? text.Substring(0, m.Index) + format(m.Value) + text.Substring(m.Index + m.Length) : text;
        }

        /// <summary> 弹出不阻塞的提示窗 </summary>
        public static Form Popwin(string msg, string code)
        {
            var frm = new Form { Text = code, Size = new Size(360, 160), StartPosition = FormStartPosition.CenterScreen };
            frm.Controls.Add(new Label { Text = msg, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            // Show returns at once, so the caller owns the returned form and must close it.
            frm.Show();
            return frm;
        }

        public static void AddOrUpdateCode(string code)
        {
            // Each call replaces the previous value.
            Code = code;
        }
    }

    /// <summary>
    /// 等待窗
    /// </summary>
    public static class SplashHelper
    {
        static Form m_Wait;

        public static void ShowWaitForm()
        {
            // Closing any open window first keeps at most one window in m_Wait.
            CloseForm();
            m_Wait = new Form { Text = "请稍候", Size = new Size(240, 100), StartPosition = FormStartPosition.CenterScreen, ControlBox = false, ShowInTaskbar = false };
            m_Wait.Controls.Add(new Label { Text = "正在加载...", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            m_Wait.Show();
        }

        public static void CloseForm()
        {
            // Does nothing when no window is open; clearing the field lets ShowWaitForm create a
            // fresh one.
            m_Wait?.Close();
            m_Wait = null;
        }
    }

    /// <summary>
    /// 提示文字
    /// </summary>
    public static class EmbryoHelper
    {
        static readonly Dictionary<string, string> m_Messages = new Dictionary<string, string>
        {
            { "NoCookie", "未找到{0}的登录Cookie，请先登录{0}并保存Cookie" },
        };

        public static string GetMessage(string key)
        {
            // An unknown key comes back unchanged as its own message. The stored text has a {0}
            // placeholder for string.Format.
            return m_Messages.TryGetValue(key, out var s) ? s : key;
        }
    }
}
