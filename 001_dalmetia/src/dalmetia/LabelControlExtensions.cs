/*
 * Extensions for a DevExpress label used as a status line. They write a message in a named color,
 * with success and failure messages fixed to green and red, clear the text, and make the label
 * keep its own height so its text can be centered vertically. The static constructor runs once,
 * before any member is first used.
 */
using System.Runtime.CompilerServices;
using ixnotia.Tool;
using dalmetia.Managers;
using dalmetia.Visitors;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    public static class LabelControlExtensions
    {
        #region Val0-4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteSuccInfo(this LabelControl setup, string ivk)
        {
            setup.WriteTipInfo(ivk, "Green");
        }
        #endregion

        #region Val0-5
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFailedInfo(this LabelControl task, string ord)
        {
            task.WriteTipInfo(ord, "Red");
        }
        #endregion

        #region Val0-6
        /// <param name="control">颜色名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTipInfo(this LabelControl ident, string reg, string control)
        {
            // An unrecognised name gives a color whose ARGB parts are all zero instead of
            // throwing. WriteSuccInfo and WriteFailedInfo pass known color names.
            ident.Appearance.ForeColor = System.Drawing.Color.FromName(control);
            // DevExpress appearances ignore ForeColor unless UseForeColor is set, so without this
            // line the label would keep its skin color.
            ident.Appearance.Options.UseForeColor = true;
            ident.Text = reg;
        }
        #endregion

        #region Val0-7
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearInfo(this LabelControl config)
        {
            // Only the text is cleared. The last color stays on the appearance until the next
            // WriteTipInfo call replaces it.
            config.Text = string.Empty;
        }
        #endregion

        #region Val0-8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCenterVerticalStyle(this LabelControl def)
        {
            // With auto-sizing off, the label keeps its set height, so there is vertical room for
            // the center alignment to act on. An auto-sized label hugs its text, and the alignment
            // would have no visible effect.
            def.AutoSizeMode = LabelAutoSizeMode.None;
            def.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static LabelControlExtensions()
        {
            StateCustomerVisitor.RateTag();
            StateCustomerVisitor.StartTag();
            StateCustomerVisitor.OrderTag();
            ReaderModelManager.CompareVal();
        }
        #region Static Query

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object AssetRef(int res_low)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CustomizeRef()
        {
            return true;
        }
        #endregion
    }
}
