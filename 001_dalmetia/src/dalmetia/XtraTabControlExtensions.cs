using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;

namespace dalmetia
{
    /// <summary>
    /// Tab helpers are split by concern into separate static classes. All of them extend
    /// XtraTabControl and are in scope wherever the dalmetia namespace is imported.
    /// </summary>
    public static class XtraTabControlExtensions_Base
    {

        /// <summary>
        /// 页签控件实体 获取或设置是否显示XtraTabPage.Text属性值的页眉
        /// </summary>
        /// <param name="i">控件实体</param> <param name="includemap">值为true，将显示头部，值为false，将不显示。</param>
        public static void SetTabHeaderVisibleEx(this XtraTabControl i, bool includemap)
        {
            i.ShowTabHeader = includemap ? DefaultBoolean.True : DefaultBoolean.False;
        }

        /// <summary>
        /// 页签控件实体 获取或设置页面页眉是否可见
        /// </summary>
        /// <param name="reference">控件实体</param> <returns>true（如果页面页眉可见）；否则，为false</returns>
        public static bool GetTabHeaderVisibleEx(this XtraTabControl reference)
        {
            return reference.ShowTabHeader != DefaultBoolean.False;
        }
    }

    /// <summary>
    /// T is limited to reference types so the method can return null when no page qualifies. Value
    /// types and unconstrained generics cannot be returned as null.
    /// </summary>
    public static class XtraTabControlExtensions_IProc
    {
        /// <summary>
        /// 页签控件实体 获取实现指定接口的页面
        /// </summary>
        /// <typeparam name="T">接口类型</typeparam>
        /// <param name="value">控件实体</param> <param name="visitor">选择开始边界索引，-1表示不限制边界</param> <returns>实现指定接口的页面</returns>
        public static T GetIfc<T>(this XtraTabControl value, int visitor = -1) where T :class
        {
            // 页面本身或其中的控件实现 T
            for (int i = System.Math.Max(0, visitor); i < value.TabPages.Count; i++)
            {
                var page = value.TabPages[i];
                T found = page as T ?? page.Controls.OfType<T>().FirstOrDefault();
                if (found != null) return found;
            }
            return null;
        }
    }

    /// <summary>
    /// Each navigation helper takes only the control, so the current page is read from the control
    /// rather than passed in.
    /// </summary>
    public static class XtraTabControlExtensions_TrunPage
    {
        /// <summary>
        /// 页签控件实体 切换到上个XtraTabPage.Text标签页
        /// </summary>
        /// <param name="spec">控件实体</param> <returns>true（如果切换到上个XtraTabPage.Text成功）；否则，为false</returns>
        public static bool GotoPreviousPageEx(this XtraTabControl spec)
        {
            if (spec.IsFirstPageEx()) return false;
            spec.SelectedTabPageIndex--;
            return true;
        }

        /// <summary>
        /// 页签控件实体 切换到下个XtraTabPage.Text标签页
        /// </summary>
        /// <param name="reference">控件实体</param> <returns>true（如果切换到下个XtraTabPage.Text成功）；否则，为false</returns>
        public static bool GotoNextPageEx(this XtraTabControl reference)
        {
            if (reference.IsLastPageEx()) return false;
            reference.SelectedTabPageIndex++;
            return true;
        }

        /// <summary>
        /// 页签控件实体 当前XtraTabPage是否是首个标签页
        /// </summary>
        /// <param name="reference">控件实体</param> <returns>true（如果当前标签页是首个标签页）；否则，为false</returns>
        public static bool IsFirstPageEx(this XtraTabControl reference)
        {
            return reference.SelectedTabPageIndex <= 0;
        }

        /// <summary>
        /// 页签控件实体 当前XtraTabPage是否是最后个标签页
        /// </summary>
        /// <param name="first">控件实体</param> <returns>true（如果当前标签页是最后个标签页）；否则，为false</returns>
        public static bool IsLastPageEx(this XtraTabControl first)
        {
            return first.SelectedTabPageIndex >= first.TabPages.Count - 1;
        }
    }
}
