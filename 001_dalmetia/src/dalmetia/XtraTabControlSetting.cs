/*
 * Makes the pages of a DevExpress tab control closable, either by the header close button or by
 * double-clicking a page header. Both handlers find the page's index before removing it, then
 * select the page just before it. For example, closing the third page selects the second. Closing
 * the first page leaves the selection to the control.
 */
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace dalmetia
{
    public class XtraTabControlSetting
    {
        public static void Setting(XtraTabControl tabControl, bool isvis = true)
        {
            //关闭按钮显示方式
            tabControl.ClosePageButtonShowMode = isvis
                ? ClosePageButtonShowMode.InActiveTabPageHeader
                : ClosePageButtonShowMode.Default;

            //点击关闭按钮关闭页签
            tabControl.CloseButtonClick += (sender, e) =>
            {
                ClosePageButtonEventArgs arg = e as ClosePageButtonEventArgs;
                XtraTabPage page = arg?.Page as XtraTabPage;
                if (page == null)
                    return;

                // The index must be read before Remove, since the page is no longer in the
                // collection afterwards.
                var item = tabControl.TabPages.Cast<XtraTabPage>()
                    .Select((o, index) => new { o, index })
                    .FirstOrDefault(p => p.o == page);

                tabControl.TabPages.Remove(page);
                if (item != null && item.index > 0)
                    tabControl.SelectedTabPageIndex = item.index - 1;
            };

            //双击页签头关闭页签
            tabControl.DoubleClick += (sender, e) =>
            {
                // Converts the screen mouse position to control coordinates and ignores
                // double-clicks that did not land on a page header.
                XtraTabHitInfo hi = tabControl.CalcHitInfo(tabControl.PointToClient(Control.MousePosition));
                if (hi == null || hi.HitTest != XtraTabHitTest.PageHeader)
                    return;

                XtraTabPage page = hi.Page as XtraTabPage;
                if (page == null)
                    return;

                var item = tabControl.TabPages.Cast<XtraTabPage>()
                    .Select((o, index) => new { o, index })
                    .FirstOrDefault(p => p.o == page);

                tabControl.TabPages.Remove(page);
                if (item != null && item.index > 0)
                    tabControl.SelectedTabPageIndex = item.index - 1;
            };
        }
    }
}
