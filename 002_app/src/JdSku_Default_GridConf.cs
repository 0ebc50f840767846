namespace app
{
    // SKU 页的表格列配置（SKU 页的其余成员由 SKU 页补上）
    public class JdSku_Default_GridConf : JdLink_Default_GridConf { }
}
