/*
 * Makes a DevExpress MRUEdit keep its item list between runs: Setting sizes the popup to 700 by
 * 600, loads items from a text file named after the control, and rewrites that file whenever an
 * edit value is committed. The static constructor runs StateCustomerVisitor.RateTag,
 * DestroySystem, ReadSystem and ReaderModelManager.CompareVal once, before first use.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using dalmetia.Visitors;
using dalmetia.Managers;

namespace dalmetia
{
    /// <summary>
    /// MRUEdit的自定义属性配置
    /// </summary>
    public class MRUEditSetting
    {
        #region 单例
        /// <summary>
        /// 单例
        /// </summary>
        internal static MRUEditSetting TestSystem = null;

        static MRUEditSetting()
        {
            StateCustomerVisitor.RateTag();
            DestroySystem();
            ReadSystem();
            ReaderModelManager.CompareVal();
        }
        #endregion

        /// <summary>
        /// 设置总类
        /// </summary>
        /// <param name="first">super类，首个成员变量</param>
        /// <param name="havesecond">其他成员变量是否启动配置，暂时无需求，保留</param>
        public static void Setting(MRUEdit first, bool havesecond = true)
        {
            #region 存储控件路径，以及MRUEdit监听

            first.PopupFormSize = new System.Drawing.Size(700, 600);
            #region MRUEdit加载后保存列表事件
            MRUEdit _GlobalModel = first;
            // 列表按控件名存于当前目录, 加载时读回
            string file = first.Name + ".mru";
            // The path is relative and resolves against the process's current directory, so a
            // control named cbPath uses cbPath.mru there. AddRange appends, so calling Setting
            // twice on one control duplicates the loaded lines.
            if (System.IO.File.Exists(file)) first.Properties.Items.AddRange(System.IO.File.ReadAllLines(file));

            _GlobalModel.EditValueCommitted += (object sender, EventArgs e) =>
            {
                // Each commit rewrites the whole file, one item per line, with Convert.ToString
                // turning a null item into an empty line.
                System.IO.File.WriteAllLines(file, _GlobalModel.Properties.Items.Select(Convert.ToString));
            };


        }


        #endregion
        #endregion

        /// <summary>
        /// 组件功能测试对象，返回一个True或者False值用于辅助是否通过
        /// </summary>
        /// <returns></returns>
        internal static bool AssetSystem()
        {




            return true;
        }

        /// <summary>
        /// 当前管理器实例
        /// </summary>
        /// <returns></returns>

        internal static MRUEditSetting FindSystem()
        {



            return null;
        }

        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void ReadSystem()
        {

        }

        /// <summary>
        /// 列表编译工作
        /// </summary>

        internal static void DestroySystem()
        {

        }
    }
}
