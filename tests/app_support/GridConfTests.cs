using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using app;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace tests.app_support
{
    public class GridConfTests
    {
        static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static GridView View(SubFormJdLink page) => Field<GridView>(page, "mainGridView");

        /// <summary> P12: the link columns load with their defaults; the link page's grid shows them, and a width the user changes there is back in a new page. </summary>
        [Fact]
        public void ColumnSettingsSaveAndReload()
        {
            var dir = bstcef.Cefx.XamlPath("GridCustomConf");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);

            var conf = JdLink_Default_GridConf.GetNewInstance(typeof(Conf.Jd.JdLinkGridConf), null);
            Assert.Same(conf, JdLink_Default_GridConf.GetRef(typeof(Conf.Jd.JdLinkGridConf)));
            Assert.Equal(13, conf.GetAllFieldList().Count);
            Assert.DoesNotContain("Cost", conf.GetShownFieldList());
            Assert.Equal(8, conf.JArrGridConf.Count);

            // the link page's grid shows the shown fields; a width the user changes is there in a new page
            UiThread.Run(() =>
            {
                var page = new SubFormJdLink();
                Assert.Equal(conf.GetShownFieldList(), View(page).VisibleColumns.Select(c => c.FieldName));
                Field<GridControl>(page, "gridControl1").Controls[0].Controls.OfType<DataGridView>().Single().Columns["Title"].Width = 300;
                page.Dispose();
                page = new SubFormJdLink();
                Assert.Equal(300, View(page).Columns["Title"].Width);
                Assert.Equal(540, View(page).Columns["SkuId"].Width);
                page.Dispose();
            });

            // another page's type: the shared settings are saved and switched over
            Assert.Same(conf, JdLink_Default_GridConf.GetRef(typeof(Conf.Cf.PlanGridConf)));
            Assert.True(File.Exists(Path.Combine(dir, "jd_link_default.json")));
            Assert.Same(conf, JdLink_Default_GridConf.GetRef(typeof(Conf.Cf.PlanGridConf)));

            // a compose file that cannot be read fails the set-up instead of giving half-built grid settings
            File.WriteAllText(Path.Combine(dir, "鸥迹链接_compose.json"), "");
            try { Assert.Throws<System.AggregateException>(() => JdLink_Default_GridConf.GetNewInstance(typeof(Conf.Cf.PlanGridConf), null)); }
            finally { File.Delete(Path.Combine(dir, "鸥迹链接_compose.json")); }
        }
    }
}
