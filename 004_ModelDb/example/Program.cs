/*
 * Opens the SQLite file named by the first argument and prints a line for every user. Under each
 * user it prints one line per finger record with its eight image paths and one line per report
 * request, then closes the connection.
 */
using System;
using System.Data.SQLite;
using ModelDb.dao;
using ModelDb.model;

namespace ModelDb.example
{
    /// <summary>
    /// Prints each user of an SQLite database file with their fingerprint paths and report
    /// requests: ModelDbExample.exe users.db
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // Without an argument, reading args[0] throws IndexOutOfRangeException before anything
            // is opened.
            SQLiteConnection conn = DbHandler.openConnection("Data Source=" + args[0]);
            foreach (User user in new UserDao().QueryUser(conn))
            {
                Console.WriteLine("{0} {1} {2} {3}", user.uuid, user.name, user.sex, user.createDate);
                foreach (UserFp fp in new UserFpDao().QueryUserFp(conn, user.uuid))
                {
                    Console.Write("  finger {0}:", fp.fingerIndex);
                    for (int i = 0; i < 8; i++)
                    {
                        // An empty slot prints as a dash, so a finger with only its third image
                        // shows - - followed by that path and five more dashes.
                        Console.Write(" {0}", fp.GetPath(i) ?? "-");
                    }
                    Console.WriteLine();
                }
                foreach (ReportReq req in new ReportReqDao().QueryReportReq(conn, user.uuid))
                {
                    Console.WriteLine("  report {0}, urgent {1}h, {2}", req.type, req.urgent_hour, req.req_time);
                }
            }
            DbHandler.CloseConnection(conn);
        }
    }
}
