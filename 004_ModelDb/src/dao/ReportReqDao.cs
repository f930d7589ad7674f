/*
 * Loads every report-request row for one user UUID through a parameterized query. The rows fill a
 * DataTable, and each row is mapped into a ReportReq. The caller supplies the open connection, and
 * this method does not close it.
 */
using ModelDb.model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace ModelDb.dao
{
    public class ReportReqDao : BaseDao
    {
        public List<ReportReq> QueryReportReq(SQLiteConnection conn, string uuid)
        {
            using(SQLiteCommand cmd = new SQLiteCommand("select urgent_hour,req_time,type from reportreq where useruuid = @useruuid", conn))
            {
                List<ReportReq> reportReqs = new List<ReportReq>();
                // The uuid is bound as a parameter rather than spliced into the SQL text.
                cmd.Parameters.Add(new SQLiteParameter("@useruuid", uuid));
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                foreach (DataRow row in dataTable.Rows)
                {
                    ReportReq reportReq = new ReportReq();
                    reportReq.req_time = GetString(row, "req_time");
                    reportReq.type = GetString(row, "type");
                    // urgent_hour is converted directly to int, unlike the string columns read
                    // through GetString.
                    reportReq.urgent_hour = Convert.ToInt32(row["urgent_hour"]);
                    reportReqs.Add(reportReq);
                }
                return reportReqs;
            }
        }
    }
}
