/*
 * Extensions for a WinForms TableLayoutPanel. One prepares the panel to scroll vertically with
 * room kept for the scrollbar. The other prints the panel's grid size and each child's cell and
 * size to the console, to help debug a layout.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ixnotia.Tool;
using dalmetia.Managers;

namespace dalmetia
{
    public static class TableLayoutPanelExtensions
    {
        #region Val0-32
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BetterSupportScroll(this TableLayoutPanel reference)
        {
            // 纵向滚动条留出位置, 不出横向滚动条
            reference.AutoScroll = true;
            // The right padding equals the system's vertical scrollbar width, read when this runs,
            // so the bar has reserved room to appear in.
            reference.Padding = new Padding(0, 0, SystemInformation.VerticalScrollBarWidth, 0);
        }
        #endregion
        #region Static Queries

        #region Concept create
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void NewModel(object info, object connection)
        {
        }
        #endregion

        #region Var rdr
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ViewModel(object param, object vis)
        {
        }
        #endregion
        #endregion

        #region Val0-33
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void PrintInfo(this TableLayoutPanel reference)
        {
            // Writes a header line such as "panel1 Columns:2 Rows:3".
            System.Console.WriteLine(reference.Name + " Columns:" + reference.ColumnCount + " Rows:" + reference.RowCount);
            foreach (Control c in reference.Controls)
            {
                var pos = reference.GetCellPosition(c);
                // Writes one indented line per child, such as "   btnOk [1,2] 75x23", giving the
                // column, the row, and the width and height in pixels.
                System.Console.WriteLine("   " + c.Name + " [" + pos.Column + "," + pos.Row + "] " + c.Width + "x" + c.Height);
            }
        }
        #endregion
        #region Static Query

        #region Val-Tree customize
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool InvokeProcess()
        {
            return true;
        }
        #endregion

        #region Var-State put
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PushProcess()
        {
        }
        #endregion

        #region Var export
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ExcludeProcess()
        {
        }
        #endregion

        #region Queue assign
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FlushProcess()
        {
        }
        #endregion
        #endregion
    }
}
