/*
 * Stores a work status for Brivonor button-style controls and derives the border from it.
 * Setup_WorkStatus records the status, shows a border for every status except the line-edit one,
 * and stores the border colour.
 */
using System.Drawing;

namespace dalmetia
{
    /// <summary>
    /// Brivonor 按钮类控件基类: 工作状态决定边框
    /// </summary>
    public class BrivonorControlBase : BstControlBase
    {
        /// <summary>
        /// 控件工作时的基本状态
        /// </summary>
        public enum EWorkStatus
        {
            eWorkStatusFullOpen,
            eWorkStatusHalfOpen,
            eWorkStatusAsLineEit,
            eWorkStatusDisabled
        }

        public EWorkStatus WorkStatus { get; private set; }

        /// <summary>
        /// 设置工作状态及边框颜色: 行模式不显示边框
        /// </summary>
        public void Setup_WorkStatus(EWorkStatus status, Color borderColor)
        {
            WorkStatus = status;
            // eWorkStatusAsLineEit is the only status that hides the border; full open, half open
            // and disabled all show it.
            IsShowBorder = status != EWorkStatus.eWorkStatusAsLineEit;
            BorderColor = borderColor;
        }

        /// <summary>
        /// Invalidates each direct child only, while RefreshStyle also repaints the control itself
        /// together with its children.
        /// </summary>
        protected virtual void RefreshLbl()
        {
            foreach (System.Windows.Forms.Control c in Controls)
                c.Invalidate();
        }

        protected virtual void RefreshStyle()
        {
            Invalidate(true);
        }
    }
}
