/*
 * Declares many grid configuration classes that add nothing to JdLink_Default_GridConf, so each
 * has exactly its base behaviour and any change there reaches all of them at once.
 */
namespace app
{
    // 各类表格的列配置，都用 JdLink_Default_GridConf 的实现
    public class JdLink_list_GridConf : JdLink_Default_GridConf { }
    /// <summary>
    /// Distinct from JdSku_Default_GridConf: this one derives straight from the link configuration,
    /// so it has neither ShownFields nor the column filtering in Apply.
    /// </summary>
    public class JdSku_list_GridConf : JdLink_Default_GridConf { }
    public class Ref_list_GridConf : JdLink_Default_GridConf { }
    /// <summary>
    /// Within each list/Default pair, both classes behave the same; only the type identity differs,
    /// which matters wherever code checks the exact type.
    /// </summary>
    public class Ref_Default_GridConf : JdLink_Default_GridConf { }
    public class Plan_list_GridConf : JdLink_Default_GridConf { }
    public class Plan_Default_GridConf : JdLink_Default_GridConf { }
    public class JdMon_list_GridConf : JdLink_Default_GridConf { }
    public class JdMon_Default_GridConf : JdLink_Default_GridConf { }
    public class BrowHis_list_GridConf : JdLink_Default_GridConf { }
    public class BrowHis_Default_GridConf : JdLink_Default_GridConf { }
    public class Spec_list_GridConf : JdLink_Default_GridConf { }
    public class Spec_Default_GridConf : JdLink_Default_GridConf { }
    public class Attach_list_GridConf : JdLink_Default_GridConf { }
    public class Attach_Default_GridConf : JdLink_Default_GridConf { }
    public class Image_list_GridConf : JdLink_Default_GridConf { }
    public class Image_Default_GridConf : JdLink_Default_GridConf { }
    public class File_list_GridConf : JdLink_Default_GridConf { }
    public class File_Default_GridConf : JdLink_Default_GridConf { }
    public class Chart_list_GridConf : JdLink_Default_GridConf { }
    public class Chart_Default_GridConf : JdLink_Default_GridConf { }
    public class Graph_list_GridConf : JdLink_Default_GridConf { }
    public class Graph_Default_GridConf : JdLink_Default_GridConf { }
    public class JdBJ_list_GridConf : JdLink_Default_GridConf { }
    public class JdBJ_Default_GridConf : JdLink_Default_GridConf { }
    public class BJ_list_GridConf : JdLink_Default_GridConf { }
    /// <summary>
    /// Adding a member to one of these classes affects that class alone, since none derives from
    /// another here.
    /// </summary>
    public class BJ_Default_GridConf : JdLink_Default_GridConf { }
}

// 表格配置类型（只作 typeof 的标记）
namespace Conf.Jd { public class JdLinkGridConf { } public class JdSkuGridConf { } public class JdMonGridConf { } public class JdBJGridConf { } }
namespace Conf.Stock { public class RefGridConf { } public class AttachConf { } public class FileGridConf { } }
namespace Conf.Cf { public class PlanGridConf { } public class BrowHisGridConf { } public class SpecGridConf { } public class ImageGridConf { } public class BJGridConf { } }
namespace Conf.Graph { public class ChartGridConf { } public class GraphGridConf { } }
namespace Conf.DataGridViewCustom { public class JdLinkCustom { } }
