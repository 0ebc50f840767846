/*
 * Builds grid column configurations for SKU tables. Apply populates the view's columns and, when a
 * subclass lists ShownFields, hides every other column. The STD variant overrides that list and
 * hides NewInstance so that it returns its own configuration.
 */
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

namespace app
{
    /// <summary>
    /// SKU 表格的列配置：全部字段
    /// </summary>
    public class JdSku_Default_GridConf : JdLink_Default_GridConf
    {
        /// <summary> 显示的字段，null = 全部 </summary>
        protected virtual string[] ShownFields => null;

        public static JdSku_Default_GridConf NewInstance(GridView view) => Apply(new JdSku_Default_GridConf(), view);

        protected static JdSku_Default_GridConf Apply(JdSku_Default_GridConf conf, GridView view)
        {
            // Columns are regenerated on each call before visibility is set.
            view.PopulateColumns();
            if (conf.ShownFields != null)
                foreach (var col in view.Columns.ToList())
                    col.Visible = conf.ShownFields.Contains(col.FieldName);
            return conf;
        }
    }

    /// <summary>
    /// SKU 表格的标准列配置：主要字段
    /// </summary>
    public class JdSku_STD_GridConf : JdSku_Default_GridConf
    {
        protected override string[] ShownFields => new[] { "sku", "sTitle", "sOrgPrice", "sShopName", "brand_code", "sPLCount" };

        /// <summary>
        /// Static hiding: JdSku_Default_GridConf.NewInstance still builds the full-column
        /// configuration, and only calls through this type get the filtered one.
        /// </summary>
        public static new JdSku_Default_GridConf NewInstance(GridView view) => Apply(new JdSku_STD_GridConf(), view);
    }
}
