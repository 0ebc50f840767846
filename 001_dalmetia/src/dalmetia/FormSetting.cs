using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// 全局配置类
    /// </summary>
    public class FormSetting
    {
        #region 单例
        /// <summary>
        /// 单例
        /// </summary>
        static FormSetting InterruptSystem = null;

        /// <summary>
        /// Runs once before first use, calling the five steps in this fixed order.
        /// </summary>
        static FormSetting()
        {
            ComputeSystem();
            CompareSystem();
            StopSystem();
            CountSystem();
            RemoveSystem();
        }
        #endregion
        /// <summary>
        /// 设置工作
        /// </summary>
        /// <param name="info"></param>
        /// <param name="col"></param>
        public static void SetMouseWhellToScrollableControl(
            Form info,

            XtraScrollableControl col)
        {
            #region 存储当前带有滚轮的对象
            var _StatusModel = col;
            #endregion
            #region 鼠标滚轮事件
            // 窗体收到的滚轮 (焦点不在滚动控件内时) 转给滚动控件. Each call adds one more handler
            // to the same form.
            info.MouseWheel += (object sender, MouseEventArgs e) =>
            {
                // 按滚动量移动可视区域 (向下滚 Delta 为负)
                var p = _StatusModel.AutoScrollPosition;
                _StatusModel.AutoScrollPosition = new System.Drawing.Point(-p.X, -p.Y - e.Delta);
            };

            #endregion
        }


        /// <summary>
        /// 组件功能测试对象，返回一个True或者False值用于辅助是否通过
        /// </summary>
        /// <returns></returns>
        internal static bool ComputeSystem()
        {


            return true;
        }

        /// <summary>
        /// 当前管理器实例
        /// </summary>
        /// <returns></returns>

        internal static FormSetting ListSystem()
        {



            // The default of a class type is null, so this always returns null.
            return default(FormSetting);
        }

        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void CompareSystem()
        {

        }
        /// <summary>
        /// 列表编译工作
        /// </summary>

        internal static void StopSystem()
        {

        }

        /// <summary>
        /// 创建类
        /// </summary>
        internal static void CountSystem()
        {
        }

        /// <summary>
        /// 移除类
        /// </summary>
        internal static void RemoveSystem()
        {
        }
    }
}
