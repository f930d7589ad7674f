/*
 * Opens a SQLite connection, passing the path argument as its connection string, and closes it for
 * callers.
 */
using System.Data.SQLite;

namespace ModelDb.dao
{
    public class DbHandler
    {
        public static SQLiteConnection openConnection(string path)
        {
            SQLiteConnection conn = new SQLiteConnection(path);
            conn.Open();
            return conn;
        }

        public static void CloseConnection(SQLiteConnection conn)
        {
            conn.Close();
        }
    }
}
