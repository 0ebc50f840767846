/*
 * Applies a fixed splitter layout: both panels shown, a 100-pixel minimum for Panel1, no outer
 * margin, and the splitter at 220.
 */
using System.Runtime.CompilerServices;

/// ============================================================
/// DevExpress SplitContainerControl Controls Extensions
/// ============================================================

namespace dalmetia
{
    public static class SplitContainerControlExtensions
    {
        /// <summary>
        /// 设置拆分容器的属性
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Setting(this DevExpress.XtraEditors.SplitContainerControl i)
        {
            i.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Both;
            i.Panel1.MinSize = 100;
            i.Margin = new System.Windows.Forms.Padding(0);
            i.SplitterPosition = 220;
        }
    }
}
