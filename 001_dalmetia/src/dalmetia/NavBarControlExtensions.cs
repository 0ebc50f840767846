/*
 * Extensions that show or hide a DevExpress navigation bar by setting its Visible flag.
 */
using System.Runtime.CompilerServices;
using DevExpress.XtraNavBar;

namespace dalmetia
{
    public static class NavBarControlExtensions
    {
        #region Val0-22
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShowIt(this NavBarControl spec)
        {
            spec.Visible = true;
        }
        #endregion

        #region Val0-23
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void HideIt(this NavBarControl config)
        {
            config.Visible = false;
        }
        #endregion
        #region Static Query

        #region Method create
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CreateRef()
        {
            return true;
        }
        #endregion

        #region Ra execute
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeRef()
        {
        }
        #endregion

        #region Queues initial
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CompareRef()
        {
        }
        #endregion
        #endregion
    }
}
