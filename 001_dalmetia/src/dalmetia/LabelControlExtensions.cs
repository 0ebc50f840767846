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
        }
        #endregion

        #region Val0-5
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteFailedInfo(this LabelControl task, string ord)
        {
        }
        #endregion

        #region Val0-6
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteTipInfo(this LabelControl ident, string reg, string control)
        {
        }
        #endregion

        #region Val0-7
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearInfo(this LabelControl config)
        {
        }
        #endregion

        #region Val0-8
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetCenterVerticalStyle(this LabelControl def)
        {
        }
        #endregion

        /// <summary>
        /// Runs once, before the first access to this class. RateTag, StartTag and OrderTag run in
        /// that order, then ReaderModelManager.CompareVal. An exception here leaves the type
        /// unusable for the rest of the run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static LabelControlExtensions()
        {
            StateCustomerVisitor.RateTag();
            StateCustomerVisitor.StartTag();
            StateCustomerVisitor.OrderTag();
            ReaderModelManager.CompareVal();
        }
        #region Static Query

        /// <summary>
        /// Always null, whatever res_low holds.
        /// </summary>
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
