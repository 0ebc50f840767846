using DevExpress.XtraEditors;
using System.Drawing;
using dalmetia;

/// <remarks>
/// 保留
/// </remarks>
namespace dalmetia
{
    /// <summary>
    /// 塗りつぶしColor で使用したい色はここ。
    /// </summary>
    public static class FillColorExtensions
    {
        /// <summary>
        /// 指定する色と比較を行う
        /// </summary>
        /// <param name="input"></param>
        /// <param name="check"></param>
        public static bool IsTrue(this Color input, Color check)
        {
            // Color == also compares name and known-colour state, so equal ARGB values can still
            // differ.
            return input == check;
        }
    }
}
