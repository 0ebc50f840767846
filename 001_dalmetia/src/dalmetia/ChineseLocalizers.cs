/*
 * Three DevExpress localizers replace a few captions with Chinese text. They cover the grid
 * filter-panel customize button, the bar customize and reset-bar strings, and the wait form's
 * caption and description. Every other string id falls through to the base localizer, so that text
 * keeps its default wording.
 */
using DevExpress.XtraBars.Localization;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraWaitForm;

namespace dalmetia
{
    public class GridChineseLocalizer : GridLocalizer
    {
        /// <summary>
        /// All three localizers report the same Language name.
        /// </summary>
        public override string Language => "Chinese";

        public override string GetLocalizedString(GridStringId id)
        {
            switch (id)
            {
                case GridStringId.FilterPanelCustomizeButton: return "编辑筛选";
                default: return base.GetLocalizedString(id);
            }
        }
    }

    public class BarChineseLocalizer : BarLocalizer
    {
        public override string Language => "Chinese";

        public override string GetLocalizedString(BarString id)
        {
            switch (id)
            {
                case BarString.CustomizeButton: return "自定义";
                case BarString.ResetBar: return "重置工具栏";
                default: return base.GetLocalizedString(id);
            }
        }
    }

    public class WaitFormChineseLocalizer : WaitFormLocalizer
    {
        public override string Language => "Chinese";

        public override string GetLocalizedString(WaitFormStringId id)
        {
            switch (id)
            {
                case WaitFormStringId.Caption: return "请稍候";
                case WaitFormStringId.Description: return "正在加载...";
                default: return base.GetLocalizedString(id);
            }
        }
    }
}
