using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace dalmetia
{
    /// <summary>
    /// DialogResult
    /// </summary>
    public static class DialogResultExtensions
    {
        /// <summary>
        /// IsTrue
        /// </summary>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        public static bool IsTrue(this DialogResult dialogResult)
        {
            return dialogResult == DialogResult.OK || dialogResult == DialogResult.Yes;
        }

        /// <summary>
        /// IsFalse
        /// </summary>
        /// <param name="dialogResult"></param>
        /// <returns></returns>
        public static bool IsFalse(this DialogResult dialogResult)
        {
            return !dialogResult.IsTrue();
        }
    }
}
