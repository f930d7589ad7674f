using FPCapture.util;

namespace FPCapture.model
{
    /// <summary>
    /// Report request options. The type values are listed below.
    /// </summary>
    public class ReportReq : IDeepCloneable<ReportReq>
    {
        /// <summary>
        /// 报告类型    type加急时间    urgent_hour  通过remark传备注
        /// COMMON 普通5个工作日
        /// URGENT_24HOUR 加急24小时
        /// URGENT_10DAYS 加急10个工作日
        /// URGENT_20HOUR 加急20小时
        /// URGENT_48HOUR 加急48小时
        /// 0为不加急
        /// </summary>
        public string type { get; set; }
        public int urgent_hour { get; set; }

        public string req_time { get; set; }
        public string remark { get; set; }

        /// <summary>
        /// req_time is not copied, so the clone's req_time is null.
        /// </summary>
        public ReportReq DeepClone()
        {
            ReportReq req = new ReportReq();
            req.type = this.type;
            req.urgent_hour = this.urgent_hour;
            req.remark = this.remark;
            return req;
        }
    }
}
