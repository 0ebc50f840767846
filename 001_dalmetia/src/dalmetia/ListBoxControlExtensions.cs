/*
 * Extension that empties a DevExpress list box in one call. A static constructor runs once, before
 * the class is first used, and makes its StateCustomerVisitor and local calls in order.
 */
using System.Runtime.CompilerServices;
using ixnotia.Tool;
using dalmetia.Managers;
using dalmetia.Visitors;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class ListBoxControlExtensions
    {
        #region Val0-9
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ClearAllItems(this ListBoxControl config)
        {
            // Removes every item; an already empty list stays empty.
            config.Items.Clear();
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ListBoxControlExtensions()
        {
            StateCustomerVisitor.RateTag();
            OrderRef();
            ConcatRef();
            PrintRef();
        }
        #region Static Query

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool DefineRef()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void OrderRef()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ConcatRef()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PrintRef()
        {
        }
        #endregion
    }
}
