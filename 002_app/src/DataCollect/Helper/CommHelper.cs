/*
 * Holds small shared helpers. They route log messages to a page's handler or the default log view,
 * draw numbers from one locked random source and split cookie strings into name/value pairs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace DataCollect.Helper
{
    public static class CommHelper
    {
        /// <summary>
        /// One shared instance, locked on every use because Random is not thread-safe.
        /// </summary>
        static readonly Random m_Random = new Random();

        /// <summary> 交给页面的日志方法；页面没有给出时写到日志视图 </summary>
        public static void AddMsg(Action<string, Color> act, string msg, Color color)
        {
            (act ?? app.LogHelper.AddLog)(msg, color);
        }

        public static double GetRandomDouble()
        {
            lock (m_Random) return m_Random.NextDouble();
        }
    }

    public static class BrushHelper
    {
        /// <summary> "a=1; b=2" 拆成名值对 </summary>
        public static Dictionary<string, string> ParseCookieString(string cookies)
        {
            var ret = new Dictionary<string, string>();
            // Parts without '=' are dropped, and a value keeps any later '=', e.g. "a=1; b; c=x=y"
            // gives a="1" and c="x=y". A repeated name keeps its last value, and null gives an
            // empty dictionary.
            foreach (var part in (cookies ?? "").Split(';').Select(x => x.Trim()).Where(x => x.Contains("=")))
            {
                int i = part.IndexOf('=');
                ret[part.Substring(0, i).Trim()] = part.Substring(i + 1).Trim();
            }
            return ret;
        }
    }

    public static class Logger
    {
        public static void Error(string msg) => app.AppLog.ErrorLog.Error(msg);
    }
}
