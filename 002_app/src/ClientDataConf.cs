/*
 * Keeps the current license and product objects in static fields behind read/write properties, so
 * every caller in the process shares the same two references; both stay null until something
 * assigns them.
 */
namespace app
{
    /// <summary>
    /// 配置数据类
    /// </summary>
    public class ClientDataConf
    {

        private static DataCollect.Models.LicenseModel m_LicenseObj;
        /// <summary>
        /// 获取或者设置当前授权信息
        /// </summary>
        public static DataCollect.Models.LicenseModel LicenseObj
        {
            get { return m_LicenseObj; }
            set { m_LicenseObj = value; }
        }

        private static Cross.Models.ProductModel m_ProductObj;
        /// <summary>
        /// 获取或者设置当前产品信息
        /// </summary>
        public static Cross.Models.ProductModel ProductObj
        {
            get { return m_ProductObj; }
            set { m_ProductObj = value; }
        }
    }
}
