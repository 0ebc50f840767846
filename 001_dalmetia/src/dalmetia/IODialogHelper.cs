/*
 * Wraps the WinForms folder-browser and save-file dialogs so that each call returns a bool and
 * hands back a path through an out parameter. It also builds the values those dialogs use.
 * GetFilterString composes filter text that a caller can put into a SaveFileDialogInfo, and
 * OpenSaveExcelDialog copies that object's fields onto the dialog before showing it. The path
 * helpers build locations under the per-user application-data folder. Both dialog methods create a
 * new modal dialog on each call and dispose it through using.
 */
using System;
using System.IO;

namespace dalmetia
{
    /// <summary>
    /// 文件对话框帮助方法
    /// </summary>
    public class IODialogHelper
    {
        #region 文件-文件夹
        /// <summary>
        /// 打开文件夹对话框
        /// </summary>
        /// <param name="info">指定的目录</param>
        /// <param name="cust">标题</param>
        /// <returns></returns>
        public static bool OpenFolderDialog(out string info, string cust = "请选择文件路径")
        {
            // The using block disposes the dialog on every exit, including the early return true
            // from inside it.
            using (var sw = new System.Windows.Forms.FolderBrowserDialog())
            {
                sw.Description = cust;
                sw.ShowNewFolderButton = true;

                // The path is assigned inside the condition, so it is only read when the user
                // pressed OK. If the dialog is cancelled, or EmptyEx reports true for the path,
                // control falls through and the out value is overwritten with string.Empty.
                if (sw.ShowDialog() == System.Windows.Forms.DialogResult.OK && !(info = sw.SelectedPath).EmptyEx())
                    return true; // 返回选择的路径
            }
            info = string.Empty;
            return false; // 返回空路径
        }

        #region 文件对话框-辅助
        /// <summary>
        /// 保存Excel文件Dialog
        /// </summary>
        /// <param name="param">返回所选择的文件路径</param>
        /// <param name="vis">保存Excel对话框参数类</param>
        /// <returns></returns>
        public static bool OpenSaveExcelDialog(out string param, SaveFileDialogInfo vis)
        {
            using (var serv = new System.Windows.Forms.SaveFileDialog())
            {
                // A null vis throws NullReferenceException here, before the dialog is shown.
                serv.Title = vis.DialogTitle;
                serv.InitialDirectory = vis.InitDir;
                // 保存对话框是否记忆上次打开的目录
                serv.RestoreDirectory = true;
                // Lets the dialog match names with several dots, such as a.b.xlsx, by their full
                // multi-part extension.
                serv.SupportMultiDottedExtensions = true;
                // 设置文件过滤 根据传入类型过滤文件
                serv.Filter = vis.Filter;
                // 设置默认文件名
                serv.FileName = vis.DefaultFileName;
                // FilterIndex is one-based, so 2 selects the second description/pattern pair. With
                // a string from GetFilterString, the first pair is always 所有文件|*.*, so this
                // preselects the first type that was passed in.
                serv.FilterIndex = 2;
                if (serv.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // A confirmed dialog whose FileName EmptyEx rejects throws
                    // FileNotFoundException instead of returning false, so callers must handle
                    // both outcomes.
                    if ((param = serv.FileName).EmptyEx())
                        throw new FileNotFoundException();
                    return true;
                }
            }
            // On cancel, param is string.Empty and the method returns false.
            param = string.Empty;
            return false;
        }
        /// <summary>
        /// 获取获取本机应用程序数据目录
        /// </summary>
        /// <returns>系统数据目录绝对路径</returns>
        public static string GetSoftDataFullPath() =>
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// 获取本机应用程序数据指定目录文件-返回附加时间的文件名
        /// </summary>
        /// <param name="res">文件名称</param>
        /// <returns></returns>
        public static string GetOutFileNameWithDateTime(string res) => 
            $"{GetSoftDataFullPath()}\\{res}_{DateTime.Now:yyyyMMdd_HHmmss}";
        /// <summary>
        /// 获取文件对话可选择文件类型字符串
        /// </summary>
        /// <param name="arrFilter">参数类型</param>
        /// <returns></returns>
        public static string GetFilterString(params EFilterType [] arrFilter)
        {
            // 填充可读取的文件类型
            string res = "所有文件|*.*";
            // Each argument appends one pair, in the order given. eFilterAll has no case and adds
            // nothing, and a repeated value appends its pair again. For example, passing
            // eFilterXLSX then eFilterCSV returns 所有文件|*.*|EXCEL文件|*.XLSX|纯文本逗号分隔文件|*.CSV. With no
            // arguments, only the all-files pair is returned.
            foreach (EFilterType x in arrFilter)
            {
                switch (x)
                {
                    case EFilterType.eFilterXLSX:
                        res += "|EXCEL文件|*.XLSX";
                        break;
                    case EFilterType.eFilterXLS:
                        res += "|EXCEL369兼容格式文件|*.XLS";
                        break;
                    case EFilterType.eFilterCSV:
                        res += "|纯文本逗号分隔文件|*.CSV";
                        break;
                    case EFilterType.eFilterTXT:
                        res += "|特殊格式文件|*.TXT";
                        break;
                }
            }
            return res;
        }
        #endregion
        #endregion

        #region 文件对话框-类型枚举
        /// <summary>
        /// 文件对话框默认文件类型
        /// </summary>
        public enum EFilterType
        {
            /// <summary>
            /// 所有类型
            /// </summary>
            eFilterAll,
            /// <summary>
            /// EXCEL文件
            /// </summary>
            eFilterXLSX,
            /// <summary>
            /// EXCEL兼容格式文件
            /// </summary>
            eFilterXLS,
            /// <summary>
            /// 逗号分隔的格式
            /// </summary>
            eFilterCSV,
            /// <summary>
            /// 特定分隔文件
            /// </summary>
            eFilterTXT,
        };
        #endregion

        #region 文件对话框-保存对话框配置参数类
        /// <summary>
        /// 文件保存对话框配置信息
        /// </summary>
        public class SaveFileDialogInfo
        {
            #region 对话框参数赋值

            /// <summary>
            /// 保存对话框标题
            /// </summary>
            public string DialogTitle { get; set; }
            /// <summary>
            /// 初始化目录
            /// </summary>
            public string InitDir { get; set; }
            /// <summary>
            /// 过滤类型
            /// </summary>
            public string Filter { get; set; }
            /// <summary>
            /// 默认保存文件名
            /// </summary>
            public string DefaultFileName { get; set; }
            /// <summary>
            /// 默认生成文件关键词
            /// </summary>
            public string Keyword { get; set; }
            #endregion
        }
        #endregion
    }
}
