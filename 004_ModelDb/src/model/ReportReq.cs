/*
 * Plain data holder for one report-request row read by ReportReqDao.
 */
namespace ModelDb.model
{
    public class ReportReq
    {
        public string type { get; set; }
        public int urgent_hour { get; set; }
        public string req_time { get; set; }
    }
}
