/*
 * Shows a standard-type hint with a title and text through a ToolTipController, titled 温馨提示 unless
 * another title is passed.
 */
using DevExpress.Utils;
using System.Runtime.CompilerServices;

/// ============================================================
/// DevExpress ToolTipController Extensions
/// ============================================================

namespace dalmetia
{
    public static class ToolTipContainerExtensions
    {
        /// <summary>
        /// 显示提示信息弹窗
        /// </summary>
        /// <param name="info">提供提示信息弹窗的 ToolTipController 控制对象</param>
        /// <param name="vis">弹窗内呈现的文本</param>
        /// <param name="dic">弹窗的标题</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowHintEx(this ToolTipController info, string vis, string dic = "温馨提示")
        {
            // When Check.IfDefined does not confirm the controller, the method returns without
            // showing anything.
            if (!Check.IfDefined(info)) return;

            var showArgs = new ToolTipControllerShowEventArgs()
            {
                ToolTipType = ToolTipType.Standard,
                Title = dic,
                ToolTip = vis
            };

            // All three settings are passed in one args object, so each call shows its own text
            // and title.
            info.ShowHint(showArgs);
        }
    }
}
