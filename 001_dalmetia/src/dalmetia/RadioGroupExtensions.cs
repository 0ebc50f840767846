/*
 * Helpers for DevExpress radio groups: styling, reading the selected item's caption or value,
 * selecting by value, enabling single items by integer value or caption, and adding items. The
 * getters and the value selector catch every exception and return "", null or false. The enabling
 * helpers have no catch, and they return true whether or not an item matched.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System;
using dalmetia.Managers;

namespace dalmetia
{
    public static class RadioGroupExtensions
    {

        public static void SetWin7Style(this RadioGroup info)
        { 
            // Applies the same Office2003 style as SetXpStyle below.
            info.LookAndFeel.SetStyle(LookAndFeelStyle.Office2003, false, false);
            
        }

        public static void SetXpStyle(this RadioGroup spec, bool createpred = true)
        {
            spec.LookAndFeel.SetStyle(LookAndFeelStyle.Office2003, false, false);
            
        }


        public static string GetSelectedTextEx(this RadioGroup init)
        {
            try
            {
                // An index of -1 or one out of range makes the indexer throw, and the catch turns
                // that into "".
                return ((RadioGroupItem)init.Properties.Items[init.SelectedIndex]).Description;
            }
            catch
            {
                return "";
            }
        }
        public static object GetSelectedValueEx(this RadioGroup group)
        {
            try
            {
                // An invalid index gives null here, which callers cannot tell apart from an item
                // whose Value is null.
                return group.Properties.Items[group.SelectedIndex].Value;
            }
            catch (Exception )
            {
                return null;
            }
        }
        public static bool SelectedItemByValue(this RadioGroup group, object ord)
        {
            try
            {
                foreach (RadioGroupItem item in group.Properties.Items)
                {
                    // The static object.Equals treats two nulls as equal and never calls Equals on
                    // a null Value, so ord may be null.
                    if (Equals(item.Value, ord))
                    {
                        group.SelectedIndex = group.Properties.Items.IndexOf(item);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception )
            {
                return false;
            }
        }
        public static bool SetInt32ItemEnabled(this RadioGroup task, int counter_low, bool checkstate)
        {
            foreach (RadioGroupItem item in task.Properties.Items )
            {
                // Unboxes each Value to int, so any item whose Value is not a boxed int, null
                // included, throws; only the first item with the given value is changed.
                if ((((int)(item.Value)) == counter_low))
                {
                    item.Enabled = checkstate;
                    break;
                }
            }
            // Returns true even when no item matched.
            return true;
        }
        public static bool SetStringItemEnabled(this RadioGroup instance, string pol
            , bool excluderole)
        {
            foreach (RadioGroupItem item in instance.Properties.Items)
            {
                // Compares captions with ordinal string equality; only the first match changes.
                if (item.Description == pol)
                {
                    item.Enabled = excluderole;
                    break;
                }
            }
            return true;
        }
        public static bool AddItem(this RadioGroup group, string second , object role)
        {
            // RadioGroupItem takes the value first and the caption second, which reverses this
            // method's argument order.
            group.Properties.Items.Add(new RadioGroupItem(role, second));
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool GetInitializer(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void LoginInitializer(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void FillInitializer(){ }
    }
}
