/*
 * Moves dates between DateEdit text and yyyy/MM/dd strings, treating blank mask text and
 * unparsable input as no date. It also sets the edit mask and switches a read-only look.
 */
using System;
using DevExpress.XtraEditors;
using dalmetia;
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    /// <summary>
    /// DateEdit系 エクステンション
    /// </summary>
    public static class DateEditExtensions
    {
        /// <summary>
        /// DateEditでyyyy/MM/ddが表示されていて日付未入力（空）の場合（DateEdit.Text=="    /  /  " これはDateTimeエラー
        /// nullを返す
        /// </summary>
        /// <param name="DateEdit1"></param>
        /// <returns></returns>
        public static string GetDateStringEx(this DateEdit DateEdit1)
        {           
            // Only the exact blank-mask text maps to null. Any other text, including a partly
            // typed date, is returned unchanged.
            return DateEdit1.Text == "    /  /  " ? null : DateEdit1.Text;
        }

        /// <summary>
        /// TextFieldをyyyy-MM-dd(yyyy/MM/dd)に修正しDateTimeにconvert
        /// エラーの場合は表示を空にする
        /// </summary>
        /// <param name="DateEdit1"></param>
        /// <param name="s"></param>
        public static void SetDateStringEx(this DateEdit DateEdit1, string s)
        {
            if(s == "" || s is null){
                DateEdit1.Text = null;
                return;
            }

           // 併設フォーマットで差分はあるかもしれない？ハイフンハンドリング
           s = s.Replace('-','/');


            // DateStr1をフォーマットでDateTimeにconvert
            DateTime result;
            // Hyphens were turned into slashes above, so yyyy-MM-dd input is accepted here. MM and
            // dd need two digits each, and with a null provider the slash stands for the current
            // culture's date separator.
            if (!DateTime.TryParseExact(s, "yyyy/MM/dd", null, System.Globalization.DateTimeStyles.None, out result))
            {
                DateEdit1.Text = null;
                return;
            }

            // The parsed value is discarded, and the slash-converted string itself becomes the
            // text.
            DateEdit1.Text = s;
        }

        /// <summary>
        /// 標準フォーマット yyyy-MM-ddをDateEdit1で使用
        /// </summary>
        /// <param name="DateEdit1"></param>
        public static void SettingStdDateFormat(this DateEdit DateEdit1)
        {
            DateEdit1.Properties.Mask.EditMask = "yyyy/MM/dd";
        }
        public static void ReadOnly(this DateEdit DateEdit1, bool TF)
        {
            // Color.Empty restores the default background when editing is turned back on.
            DateEdit1.Properties.Appearance.BackColor = TF ? System.Drawing.Color.LightGray : System.Drawing.Color.Empty;
            DateEdit1.Properties.ReadOnly = TF;
        }


    }
}
