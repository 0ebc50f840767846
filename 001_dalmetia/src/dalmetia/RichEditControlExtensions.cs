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
        /// Omitting the color passes default(Color), which equals Color.Empty. Both bools default
        /// to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLine(this RichEditControl spec, string ivk, Color state = default(Color),
            bool isvalue2 = true, bool outputinstance3 = true)
        {
        }
        #endregion

        #region Val0-25
        /// <summary>
        /// When omitted, info2 defaults to 0F and the color to Color.Empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddText(this RichEditControl spec, string map, Color dir = default(Color), float info2 = 0F,
            bool wanttask3 = true)
        {
        }
        #endregion

        #region Val0-26
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AddLog(this RichEditControl init, string selection, Color template = default(Color),
            bool writeselection2 = true)
        {
        }
        #endregion

        #region Val0-27
        /// <summary>
        /// EnableRef takes the same visitorX, role_counter and reg2 after a target object, so keep
        /// the two parameter lists in step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetBackColorEx(this RichEditControl asset, int visitorX, int role_counter, Color reg2)
        {
        }
        #endregion

        #region Val0-28
        /// <summary>
        /// MoveRef takes these same parameters after a target object, so a change here must be made
        /// there too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetForeColorEx(this RichEditControl control, int col_X, int rule, Color token2)
        {
        }
        #endregion

        #region Val0-29
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearBackColor(this RichEditControl control)
        {
        }
        #endregion

        #region Val0-30
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearForeColor(this RichEditControl asset)
        {
        }
        #endregion

        #region Val0-31
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ScrollToLastEx(this RichEditControl init)
        {
        }
        #endregion

        /// <summary>
        /// Order on first use: RateTag, RunRef, MapRef, then ReaderModelManager.CompareVal.
        /// LabelControlExtensions also calls CompareVal from its static constructor.
        /// </summary>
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
        /// <summary>
        /// Returns null for every res_low.
        /// </summary>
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
