/*
 * Loads the fingerprint records for one user UUID with select * and maps each row to a UserFp. The
 * finger-index column may be named finger_index or fingerindex. FilterColumn picks whichever name
 * the table has, once, before the loop, and every row is then read through that name.
 */
using ModelDb.model;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace ModelDb.dao
{
    public class UserFpDao : BaseDao
    {
        public List<UserFp> QueryUserFp(SQLiteConnection conn,string uuid)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(@"select * from userfp where useruuid = @uuid", conn))
            {
                cmd.Parameters.Add(new SQLiteParameter("@uuid", uuid));
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataTable dataTable = new DataTable();
                adapter.Fill(dataTable);
                List<UserFp> userFpList = new List<UserFp>();
                // If both names exist, finger_index is used because it is listed first.
                string fingerIndexColumnName = FilterColumn(dataTable, "finger_index", "fingerindex");
                foreach (DataRow row in dataTable.Rows)
                {
                    UserFp userFp = new UserFp();
                    userFp.fingerIndex = GetInt(row, fingerIndexColumnName);
                    // Only fingerIndex and the eight path columns are copied, so type, rc, remark
                    // and validCount keep their default values.
                    userFp.path_0 = GetString(row, "path_0");
                    userFp.path_1 = GetString(row, "path_1");
                    userFp.path_2 = GetString(row, "path_2");
                    userFp.path_3 = GetString(row, "path_3");
                    userFp.path_4 = GetString(row, "path_4");
                    userFp.path_5 = GetString(row, "path_5");
                    userFp.path_6 = GetString(row, "path_6");
                    userFp.path_7 = GetString(row, "path_7");
                    userFpList.Add(userFp);
                }
                return userFpList;
            }
        }
    }
}
