using DevExpress.XtraEditors;
using System.Windows.Forms;
using dalmetia.Visitors;




namespace dalmetia
{
    /// <summary>
    /// 全局配置类
    /// </summary>
    public class FlowLayoutPanelSetting
    {
        #region 单例
        /// <summary>
        /// 单例
        /// </summary>
        internal static FlowLayoutPanelSetting SortSystem = null;

        /// <summary>
        /// Runs once before first use. The visitor call comes first, then the three steps in the
        /// order written.
        /// </summary>
        static FlowLayoutPanelSetting()
        {
            StateCustomerVisitor.RateTag();
            LogoutSystem();
            SetSystem();
            CreateSystem();
        }
        #endregion
        /// <summary>
        /// 设置工作
        /// </summary>
        /// <param name="v"></param>
        /// <param name="visitor"></param>
        public static void Setting(FlowLayoutPanel v
            , XtraScrollableControl visitor
            )
        {
            //添加滚轴启动开关
            v.BetterSupportScroll();

            #region 设置当前对象
            var _ComposerModel = visitor;
            #endregion
            #region 设置滚轮方法

            //设置搜索状态下的滚轮
            SetSystem();
            #endregion
            #region mouse鼠标移动事件
            // The handler goes on the scrollable control, not on the flow panel v. It fires on
            // every mouse move, and each call to Setting adds another handler.
            _ComposerModel.MouseMove += (object sender, MouseEventArgs e) =>
            {
                PatchSystem();
            };


            #endregion
        }

        /// <summary>
        /// 功能测试对象，返回一个True假false
        /// </summary>
        /// <returns></returns>
        internal static bool ResolveSystem()
        {


            return true;
        }
        /// <summary>
        /// 当前管理器
        /// </summary>
        /// <returns></returns>

        internal static FlowLayoutPanelSetting ManageSystem()
        {
            return null;
        }

        /// <summary>
        /// 列表读取工作
        /// </summary>
        internal static void PatchSystem()
        {

        }
        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void LogoutSystem()
        {

        }

        /// <summary>
        /// 列表编译工作
        /// </summary>

        internal static void SetSystem()
        {

        }

        /// <summary>
        /// 创建类
        /// </summary>
        internal static void CreateSystem()
        {
        }
    }
}
