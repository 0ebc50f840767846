/*
 * Shows a _frmRechargeCashInput dialog modally and then runs a caller-supplied action once that
 * dialog has closed.
 */
using System;
using dalmetia.Windows.Layouts;
using DevExpress.XtraEditors;

namespace dalmetia
{
    public static class FormExtensions_BestSmooth
    {
        public static void DoBestSmooth(this XtraForm form, Action token)
        {
            using (_frmRechargeCashInput f = new _frmRechargeCashInput())
            {
                f.ShowDialog();
                // Runs after ShowDialog returns, whatever result the dialog closed with, and
                // before the using block disposes the dialog; if token throws, the dialog is still
                // disposed.
                token();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool CreateInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ComputeInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void ListInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void CompareInitializer(){ }
    }
}
