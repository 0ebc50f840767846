using System.IO;
using System.Threading.Tasks;
using app;
using Xunit;

namespace tests.app_support
{
    public class GridConfTests
    {
        /// <summary> P12: the link page's columns load with their defaults; a width change is saved and comes back on reload. </summary>
        [Fact]
        public async Task ColumnSettingsSaveAndReload()
        {
            var dir = bstcef.Cefx.XamlPath("GridCustomConf");
            if (Directory.Exists(dir)) Directory.Delete(dir, true);

            var conf = JdLink_Default_GridConf.GetNewInstance(typeof(Conf.Jd.JdLinkGridConf), null);
            Assert.Same(conf, JdLink_Default_GridConf.GetRef(typeof(Conf.Jd.JdLinkGridConf)));
            Assert.Equal(13, conf.GetAllFieldList().Count);
            Assert.DoesNotContain("Cost", conf.GetShownFieldList());
            Assert.Equal(8, conf.JArrGridConf.Count);

            Assert.True(conf.UpdateColumnWidthByUser("0|Title|300|标题|0|||1|D|1|1||2", 1));
            Assert.True(await conf.SaveCustomConfAsync());
            Assert.Contains("标题", File.ReadAllText(Path.Combine(dir, "jd_link_default.json")));
            conf.LoadCustomConf();
            Assert.Equal(300, (int)conf.GetAllFieldJson()["Title"]["FrozXw"]);
            Assert.Equal(251, (int)conf.GetAllFieldJson()["Title2"]["FrozXw"]);

            // another page's type: the shared settings are saved and switched over
            Assert.Same(conf, JdLink_Default_GridConf.GetRef(typeof(Conf.Cf.PlanGridConf)));
            Assert.Same(conf, JdLink_Default_GridConf.GetRef(typeof(Conf.Cf.PlanGridConf)));
        }
    }
}
