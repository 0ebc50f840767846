/*
 * Sets up a DevExpress progress bar whose title shows a caption with the current position and the
 * maximum, instead of a percentage.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace dalmetia
{
    public class ProgressBarControlSetting
    {
        public static void Setting(ProgressBarControl pb, string colName = "任务进度")
        {
            //更改标题 文字与颜色
            pb.Properties.PercentView = false;
            //宽度扩充
            pb.Size = new System.Drawing.Size(320, 26);
            // The title must be shown for the custom text to appear at all, and a step of 1 makes
            // each PerformStep advance the position by one.
            pb.Properties.ShowTitle = true;
            pb.Properties.Step= 1;
            pb.Properties.PercentView = false;
            pb.Properties.CustomDisplayText += delegate (object o, CustomDisplayTextEventArgs e) {

                // EditValue is the position, e.g. Maximum 200 with EditValue 25 shows 任务进度(25/200).
                int pos = (int)pb.EditValue.ToDecimal();
                e.DisplayText = string.Format($"{colName}({pos}/{pb.Properties.Maximum})");
            };
      
        }
    }
}
