/*
 * Wraps the OpenFile and OpenFiles helpers with a fixed filter string. The filter offers .xlsx and
 * .xlsm workbooks as two separate choices. OpenOneExcel picks one file and OpenMultiExcel picks
 * several, and each passes the helper's tuple back unchanged.
 */
using System.Collections.Generic;

namespace dalmetia
{
    public static class OpenFileDialog_Extensions
    {
        public static (bool flag,string fileName) OpenOneExcel(this System.Windows.Forms.OpenFileDialog instance)
        {
            var r = instance.OpenFile(type: "Excel工作表 (*.xlsx)|*.xlsx|Excel工作表 (*.xlsm)|*.xlsm");
            return r;
        }
        public static (bool isok,List<string> files) OpenMultiExcel(this System.Windows.Forms.OpenFileDialog OpenFileDialog)
        {
            var r = OpenFileDialog.OpenFiles(type: "Excel工作表 (*.xlsx)|*.xlsx|Excel工作表 (*.xlsm)|*.xlsm");
            return r;
        }
    }
}
