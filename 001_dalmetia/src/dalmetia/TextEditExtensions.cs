/*
 * Extensions that turn a DevExpress text editor into a numeric input by giving it a numeric mask
 * and a matching edit format. The public methods only choose the format string and pass it to one
 * private helper, which sets casing, edit format and mask together. The decimal variant builds a
 * pattern with a fixed number of decimals. Both integer variants use the same "d" pattern, so the
 * mask itself does not tell 32-bit and 64-bit ranges apart.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class TextEditExtensions
    {
        #region Val0-34
        /// <summary>
        /// mean_attr is the number of decimal places: 2 gives "#0.00" and 0 gives "#0.". A negative
        /// count makes new string throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeUsedAsDecimal(this TextEdit first, int mean_attr = 3)
        {
            // 同 LineEditEx.BeUsedAsDecimal: 3 位小数为 "#0.000"
            first.BeUsedAsNum("#0." + new string('0', mean_attr));
        }
        #endregion

        #region Val0-35
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeUsedAsInt32Num(this TextEdit instance)
        {
            instance.BeUsedAsNum("d");
        }
        #endregion

        #region Val0-36
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeUsedAsInt64Num(this TextEdit config)
        {
            config.BeUsedAsNum("d");
        }

        /// <summary>
        /// Mask and EditFormat get the same string so that the text shown while editing follows the
        /// same pattern the mask accepts. MaskType.Numeric makes the mask a .NET numeric format
        /// string rather than a regular expression.
        /// </summary>
        static void BeUsedAsNum(this TextEdit edit, string mask)
        {
            edit.Properties.CharacterCasing = CharacterCasing.Normal;
            edit.Properties.EditFormat.FormatString = mask;
            edit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            edit.Properties.Mask.EditMask = mask;
            edit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
        }
        #endregion
        #region Static Query

        #region RuleCancel
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CancelProcess(int res_low)
        {
            return null;
        }
        #endregion

        #region Source insert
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
