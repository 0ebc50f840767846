/*
 * Extensions for using a rich text control as a log: appending colored, optionally time-stamped
 * text, recoloring a character range, and scrolling to the end. Every append first moves the caret
 * to the end and inserts through SelectedText, so the color and font set on that empty selection
 * apply only to the new text. AddLine and AddLog build on AddText, and the two clear methods build
 * on the range setters. The range setters return the caret to the end, so a later append still
 * lands after the existing text.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using ixnotia.Tool;
using dalmetia.Managers;
using dalmetia.Visitors;
using DevExpress.XtraRichEdit;

namespace dalmetia
{
    public static class RichEditControlExtensions
    {
        #region Val0-24
        /// <summary>
        /// 追加一行; Color.Empty 为默认前景色, isvalue2 行首加时间, outputinstance3 滚动到末尾
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLine(this RichEditControl spec, string ivk, Color state = default(Color),
            bool isvalue2 = true, bool outputinstance3 = true)
        {
            // For example, at 14:05:09, AddLine("done") appends "14:05:09 done" followed by
            // Environment.NewLine. With isvalue2 false it appends only "done" and the newline.
            // Passing size 0 keeps the control's own font.
            spec.AddText((isvalue2 ? DateTime.Now.ToString("HH:mm:ss ") : "") + ivk + Environment.NewLine, state, 0F, outputinstance3);
        }
        #endregion

        #region Val0-25
        /// <summary>
        /// 追加文本; info2 字号 (0 为默认), wanttask3 滚动到末尾
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddText(this RichEditControl spec, string map, Color dir = default(Color), float info2 = 0F,
            bool wanttask3 = true)
        {
            // A zero-length selection at TextLength acts as the insertion point. Any selection the
            // user made is dropped, so appended text never overwrites it.
            spec.Select(spec.TextLength, 0);
            // default(Color) is Color.Empty, so leaving the argument out writes in the control's
            // own fore color.
            spec.SelectionColor = dir.IsEmpty ? spec.ForeColor : dir;
            // A positive size builds a new Font of the same family at that point size, in regular
            // style, so a bold control font is not carried over. A size of 0 or less reuses the
            // control's font.
            spec.SelectionFont = info2 > 0 ? new Font(spec.Font.FontFamily, info2) : spec.Font;
            // Setting SelectedText inserts map at the caret with the color and font chosen above.
            spec.SelectedText = map;
            if (wanttask3) spec.ScrollToLastEx();
        }
        #endregion

        #region Val0-26
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog(this RichEditControl init, string selection, Color template = default(Color),
            bool writeselection2 = true)
        {
            // The line is always time-stamped, and writeselection2 becomes the scroll-to-end flag.
            init.AddLine(selection, template, true, writeselection2);
        }
        #endregion

        #region Val0-27
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBackColorEx(this RichEditControl asset, int visitorX, int role_counter, Color reg2)
        {
            // visitorX is the start index and role_counter the length, so (4, 3, Yellow)
            // highlights characters 4 to 6.
            asset.Select(visitorX, role_counter);
            asset.SelectionBackColor = reg2;
            // Collapsing the selection to the end leaves the caret where AddText expects it and
            // removes the visible selection.
            asset.Select(asset.TextLength, 0);
        }
        #endregion

        #region Val0-28
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetForeColorEx(this RichEditControl control, int col_X, int rule, Color token2)
        {
            control.Select(col_X, rule);
            control.SelectionColor = token2;
            control.Select(control.TextLength, 0);
        }
        #endregion

        #region Val0-29
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearBackColor(this RichEditControl control)
        {
            // Paints the whole text, from 0 through TextLength, with the control's own back color,
            // which removes earlier highlights.
            control.SetBackColorEx(0, control.TextLength, control.BackColor);
        }
        #endregion

        #region Val0-30
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearForeColor(this RichEditControl asset)
        {
            // Resets the whole text to the control's own fore color, which also overrides colors
            // set by AddText.
            asset.SetForeColorEx(0, asset.TextLength, asset.ForeColor);
        }
        #endregion

        #region Val0-31
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ScrollToLastEx(this RichEditControl init)
        {
            // The caret has to be at the end before ScrollToCaret; otherwise the view scrolls to
            // wherever the caret was left.
            init.Select(init.TextLength, 0);
            init.ScrollToCaret();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RichEditControlExtensions()
        {
            StateCustomerVisitor.RateTag();
            RunRef();
            MapRef();
            ReaderModelManager.CompareVal();
        }
        #region Static Query

        #region Qnt next
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CheckRef(int res_low)
        {
            return null;
        }
        #endregion

        #region Method restart
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RestartRef(object target)
        {
        }
        #endregion

        #region Func clone
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CloneRef()
        {
            return true;
        }
        #endregion

        #region Var click
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EnableRef(object target, int visitorX, int role_counter, Color reg2)
        {
        }
        #endregion

        #region Val painting
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MoveRef(object target, int col_X, int rule, Color token2)
        {
        }
        #endregion

        #region Val-CallbackConfiguration add
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunRef()
        {
        }
        #endregion

        #region Vst view
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void MapRef()
        {
        }
        #endregion
        #endregion
    }
}
