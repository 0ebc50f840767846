/*
 * Wraps a DevExpress checked list box so that it holds MyCheckedComboItem objects. SetDataSourceEx
 * fills it with one unchecked entry per item, storing the item itself as the entry's Value and its
 * sText as the visible Description. The getters and setters then read or mark check states by
 * matching that Description or that Value. The back-colour setter writes through to the stored
 * items. All of them rely on the list having been filled this way first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    public static partial class CheckListBoxControlExtensions
    {
        public static void SetDataSourceEx(this CheckedListBoxControl spec
            , IList<MyCheckedComboItem> pol)
        {
            // The BeginUpdate/EndUpdate pair holds back repainting while the list is cleared and
            // refilled, so the control redraws once; an exception between them would leave updates
            // suspended.
            spec.BeginUpdate();
            spec.Items.Clear();
            spec.Items.
            AddRange(pol.Select(i => new CheckedListBoxItem
            {
                Value= i,
                Description=i.sText,
                CheckState=CheckState.Unchecked
            }).ToArray()
            );
            spec.EndUpdate();
        }

        /// <summary>
        /// Casts each entry returned by GetCheckedItems to MyCheckedComboItem, so it assumes the
        /// entries were added with the item itself as Value.
        /// </summary>
        public static List<MyCheckedComboItem> GetCheckedItemsEx( this CheckedListBoxControl v)
        {
            return ( from mi in v.Items.GetCheckedItems() select (MyCheckedComboItem)mi).ToList() ;
        }
        public static bool SetCheckedByTextListEx(this CheckedListBoxControl reference
            , List<string> col)
        {
            // Clears every check first, so afterwards only the texts in col are checked; texts
            // with no matching Description are ignored, and only the first item with a given
            // Description gets checked.
            SetAllItemChecked(reference, false);
            foreach( var txt in col)
            {
                foreach( CheckedListBoxItem lb in reference.Items)
                {
                    if (lb.Description == txt)
                    {
                        reference.SetItemChecked(reference.Items.IndexOf(lb), true);
                        break;
                    }
                }
            }
            return true;
        }
        public static  bool SetCheckedByValueListEx<T>(this CheckedListBoxControl param, 
            List< T > pol)
        {
           // Unlike the text version, this does not clear existing checks, so the given values are
           // added to whatever is already checked; Equals is called on the entry's Value, so an
           // entry with a null Value throws.
           foreach( var val in pol)
            {
                foreach( CheckedListBoxItem ci in param.Items)
                {
                    if (ci.Value.Equals(val))
                    {
                        param.SetItemChecked(param.Items.IndexOf(ci), true);
                        break;
                    }
                }
            }
            return true;
        }
        public static List<MyCheckedComboItem> GetCheckedItemsEx2(this CheckedListBoxControl setup)
        {
            List<MyCheckedComboItem> list = new List<MyCheckedComboItem>();
            // Reads values by checked position, e.g. with entries 0 and 2 checked it returns the
            // items stored at those two positions, in index order.
            foreach( int val in setup.CheckedIndices)
            {
                list.Add((MyCheckedComboItem)setup.GetItemValue(val));
            }
            return list;
        }

        public static bool SetBackColorEx( this CheckedListBoxControl last , System.Drawing.Color col )
        {
            // Casts each Value to MyCheckedComboItem, so any entry not added by SetDataSourceEx
            // makes this throw InvalidCastException.
            foreach(var item in last.Items.Cast<CheckedListBoxItem>())
            {
                ((MyCheckedComboItem)item.Value).BackColor = col;
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool InitMerchant(){return true;}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void RunMerchant(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void MapMerchant(){ }
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static void PrepareMerchant(){ }
    }
}
