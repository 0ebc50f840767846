/*
 * Styles DevExpress progress bars and adds a text prefix, with the percentage display switched off
 * at the ends of the range.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class ProgressBarControlExtensions
    {

        public static void SetXPStyle(this ProgressBarControl asset)
        { 
            asset.LookAndFeel.SetStyle(LookAndFeelStyle.Office2003, false, false);
            
        }
        public static void SetPrefix(this ProgressBarControl setup , string selection= "进务进度")
        {
            // The handlers are added on every call and never removed, so calling SetPrefix twice
            // on one bar doubles the prefix.
            setup.EditValueChanged += (x, e) =>
            {
                // Percent view is on only strictly between the ends: with Minimum 0 and Maximum
                // 100, Position 40 shows as a percentage, while 0 or 100 turn it off.
                setup.Properties.PercentView = !(setup.Position == setup.Properties.Minimum || setup.Position == setup.Properties.Maximum);
            };
            // Prepends selection and a space to whatever text the control would otherwise show.
            setup.Properties.CustomDisplayText += (x, e) => e.DisplayText = selection + " " + e.DisplayText;
        }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static object StartInitializer(int res_low){ return null;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool PrintInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PublishInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ReflectInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void SetupInitializer(){ }
    }
}
