using System;

namespace DataCollect.Models
{
    /// <summary>
    /// 授权信息
    /// </summary>
    public class LicenseModel
    {
        /// <summary> 部署类型: 1 为正式版 </summary>
        public int DeployType { get; set; }

        /// <summary> 授权到期时间 </summary>
        public DateTime ExpireDate { get; set; }
    }
}
