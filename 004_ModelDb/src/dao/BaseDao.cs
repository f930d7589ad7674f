/*
 * Helpers that the DAO subclasses share for reading DataRow values and for choosing which
 * candidate column name a filled DataTable actually has.
 */
using System;
using System.Linq;
using System.Data;

namespace ModelDb.dao
{
    public class BaseDao
    {
        public string GetString(DataRow row, string columnName)
        {
            // Database NULL maps to null; any other value goes through ToString.
            return row.IsNull(columnName) ? null : row[columnName].ToString();
        }

        public int GetInt(DataRow row, string columnName)
        {
            return Convert.ToInt32(row[columnName]);
        }

        public string FilterColumn(DataTable dataTable, params string[] columns)
        {
            // Candidates are checked in argument order, so the first present name wins.
            foreach (var item in columns)
            {
                if (dataTable.Columns.Contains(item))
                {
                    return item;
                }
            }
            return null;
        }
    }
}
