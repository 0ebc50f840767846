using System;
using System.Threading.Tasks;

namespace DataCollect.CCL
{
    /// <summary>采集上报：批量采集结束时调用 ReportHandler 上的处理者</summary>
    public partial class CollectReportCCL
    {
        public static Func<Task<bool>> ReportHandler;
    }
}
