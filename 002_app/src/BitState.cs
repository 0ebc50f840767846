/*
 * Sends table-configuration log messages to the program's error and system logs. It also provides
 * bit-flag helpers and a generator of new page identifiers.
 */
using System;

namespace app
{
    /// <summary>
    /// 表格配置的日志：写到程序的日志文件
    /// </summary>
    public static class NLogger
    {
        public static void Error(string msg) => AppLog.ErrorLog.Error(msg);
        public static void Debug(string msg) => AppLog.SystemLog.Debug(msg);
    }
}

namespace app.Ext
{
    /// <summary>
    /// 位标记
    /// </summary>
    public static class BitState
    {
        public static bool CheckBit(int value, int mask) => (value & mask) != 0;

        /// <summary>
        /// Sets or clears every bit of mask at once, e.g. value 5 (0101), mask 3 (0011) and
        /// on=false give 4 (0100).
        /// </summary>
        public static int SetBit(int value, int mask, bool on) => on ? value | mask : value & ~mask;

        /// <summary> 新的页面编号 </summary>
        public static string MakeIdForPageCode() => Guid.NewGuid().ToString("N");
    }
}
