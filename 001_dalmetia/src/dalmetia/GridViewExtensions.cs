using System.Runtime.CompilerServices;
using ixnotia.Tool;
using dalmetia.Managers;
using dalmetia.Visitors;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace dalmetia
{
    public static class GridViewExtensions
    {
        #region Val0-1
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void UnselectAll(this GridView config)
        {
        }
        #endregion

        #region Val0-2
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AutoAddStatColumn(this GridView res)
        {
        }
        #endregion

        #region Val0-3
        /// <summary>
        /// filter_counter is -1 when the caller omits it. pred is typed object, so any value or
        /// null compiles here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BestRefreshDataSource(this GridView info, object pred, int filter_counter = -1)
        {
        }
        #endregion

        /// <summary>
        /// Runs once, before the first access to any member of this class. The two
        /// StateCustomerVisitor calls come first, then VisitRef and CancelRef in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GridViewExtensions()
        {
            StateCustomerVisitor.RateTag();
            StateCustomerVisitor.StartTag();
            VisitRef();
            CancelRef();
        }
        #region Static Query

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool PushRef()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FlushRef(int res_low)
        {
            // Returns null for every res_low, so callers must check for null before using the
            // result.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VisitRef()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CancelRef()
        {
        }
        #endregion
    }
}
