/*
 * Holds the program's fixed paths and SQLite connection string, builds per-file log4net loggers
 * and defines the client details sent to the local service. InsertStatus sets up a logger in code
 * rather than from a config file. Each call attaches a file appender to the logger named after the
 * file, and the returned ILog writes only there.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace DataCollect.CCL
{
    /// <summary>
    /// 全局路径
    /// </summary>
    public static class AppGlobal
    {
        /// <summary>
        /// All three log files sit in a log folder under the program's base directory.
        /// </summary>
        public static readonly string SystemLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "system.log");
        public static readonly string ErrorLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "error.log");
        public static readonly string RLogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log", "run.log");
        /// <summary> 本程序 </summary>
        public static readonly string m_HDetailProgram = Application.ExecutablePath;
    }

    /// <summary>
    /// 日志通道
    /// </summary>
    public static class AttributeStruct
    {
        /// <summary> 日志追加到已有文件 </summary>
        public static bool TestStatus = true;

        /// <summary>
        /// 返回写到 file 的日志通道（每个文件一个 log4net logger）
        /// </summary>
        public static ILog InsertStatus(string file, bool append)
        {
            // The logger is keyed by the file name without extension, so files with the same name
            // in different folders share one logger. Every call adds one more appender to it.
            var name = Path.GetFileNameWithoutExtension(file);
            var repo = (Hierarchy)LogManager.GetRepository(Assembly.GetExecutingAssembly());
            var logger = (Logger)repo.GetLogger(name);
            var layout = new PatternLayout("%date [%thread] %-5level %message%newline");
            layout.ActivateOptions();
            // MinimalLock opens the file only while writing each message, so other processes can
            // read it in between.
            var appender = new FileAppender { File = file, AppendToFile = append, Layout = layout, LockingModel = new FileAppender.MinimalLock() };
            appender.ActivateOptions();
            logger.AddAppender(appender);
            logger.Level = Level.All;
            // Turning additivity off keeps these messages out of the root logger's appenders.
            logger.Additivity = false;
            // Marks the repository as set up even though no config file was loaded.
            repo.Configured = true;
            return LogManager.GetLogger(Assembly.GetExecutingAssembly(), name);
        }
    }

    /// <summary>
    /// 全局信息
    /// </summary>
    public static class GlobalInfo
    {
        /// <summary> 本地 SQLite 库的连接串（settings.SQLITE_DB_NAME） </summary>
        public static string DbInstance =>
            "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, app.settings.SQLITE_DB_NAME)
            + (string.IsNullOrEmpty(app.settings.SQLITE_DB_PWD) ? "" : ";Password=" + app.settings.SQLITE_DB_PWD);
    }

    /// <summary>
    /// 向本地服务登记的客户端信息
    /// </summary>
    public class LogInModel
    {
        /// <summary> 本机局域网地址 </summary>
        public string ip { get; set; }
        /// <summary> 本程序 </summary>
        public string program { get; set; }
    }
}
