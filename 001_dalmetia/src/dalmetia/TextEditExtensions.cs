using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class TextEditExtensions
    {
        #region Val0-34
        /// <summary>
        /// Callers that omit mean_attr pass 3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeUsedAsDecimal(this TextEdit first, int mean_attr = 3)
        {
        }
        #endregion

        #region Val0-35
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeUsedAsInt32Num(this TextEdit instance)
        {
        }
        #endregion

        #region Val0-36
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeUsedAsInt64Num(this TextEdit config)
        {
        }
        #endregion
        #region Static Query

        #region RuleCancel
        /// <summary>
        /// Returns null whatever res_low is, so callers must handle null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CancelProcess(int res_low)
        {
            return null;
        }
        #endregion

        #region Source insert
        /// <summary>
        /// Always returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InsertProcess()
        {
            return true;
        }
        #endregion

        #region Ctx verify
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void VerifyProcess()
        {
        }
        #endregion

        #region State calculate
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CalculateProcess()
        {
        }
        #endregion
        #endregion
    }
}
