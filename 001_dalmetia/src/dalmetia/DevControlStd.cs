/*
 * Adds InitStd extension methods that apply a standard setup to a DevExpress RichEditControl
 * (draft view with line numbers) and to a GridView (value-based column filtering, an
 * always-visible filter panel, cell merging, alternating row appearance, read-only cells and
 * multi-row selection). Both overloads end by calling SetupSystem, and the static constructor runs
 * StateCustomerVisitor.RateTag, ReflectSystem, SetupSystem and RateSystem once before first use.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using dalmetia.Visitors;


namespace dalmetia
{
    using DevExpress.XtraRichEdit;


    public static class DevControlStd
    {
        static DevControlStd()
        {
            StateCustomerVisitor.RateTag();
            ReflectSystem();
            SetupSystem();
            RateSystem();
        }

        public static void InitStd(this RichEditControl param)
        {

            param.ActiveViewType = RichEditViewType.Draft;
            // Line numbering is enabled on the draft view, which the previous line has just made
            // the active view.
            param.Views.DraftView.AllowDisplayLineNumbers = true;
            SetupSystem();
        }



        internal static object PublishSystem(int res_low)
        {
            return default(object);
        }


        /// <summary>
        /// 组件功能测试对象，返回一个True或者False值用于辅助是否通过
        /// </summary>
        /// <returns></returns>
        internal static bool AwakeSystem()
        {



            return true;
        }



        /// <summary>
        /// 列表设置工作
        /// </summary>
        internal static void ReflectSystem()
        {

        }



        public static void InitStd(this GridView reference)
        {
            // Only columns already present get filtering by edit value rather than display text,
            // so the columns must exist before this is called.
            foreach (GridColumn column in reference.Columns)
            {
                column.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.Value;
            }


            reference.OptionsCustomization.AllowColumnsFiltering = true;
            reference.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.ActiveAlways;

            #region  树列表焦点行变色设置
            reference.OptionsView.AllowCellMerge = true;
            reference.OptionsView.EnableAppearanceEvenRow = true;
            reference.OptionsView.EnableAppearanceOddRow = true;
            reference.OptionsBehavior.Editable = false;//不可编辑设置
            reference.OptionsSelection.MultiSelect = true;//多选

            #endregion
            SetupSystem();
        }

        internal static void SetupSystem()
        {

        }

        /// <summary>
        /// 列表编译工作
        /// </summary>
        internal static void RateSystem()
        {

        }




    }



}
