/*
 * Embeds a form inside a panel as a borderless child that fills the panel.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class PanelControlExtensions
    {
        public static void AddFormEx(this PanelControl param, XtraForm attr)
        {
            // The panel itself is also docked to fill its own parent.
            param.Dock = DockStyle.Fill;
            // WinForms refuses to add a top-level form to another control's Controls collection,
            // so TopLevel must be false before the Add below; removing the border and docking to
            // Fill make the form sit in the panel like an ordinary control.
            attr.TopLevel = false;
            attr.FormBorderStyle = FormBorderStyle.None;
            attr.Dock = DockStyle.Fill;
            attr.Show();
            param.Controls.Add(attr);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool CustomizeInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void TestInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void AssetInitializer(){ }
    }
}
