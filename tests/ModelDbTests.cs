/*
 * Tests the ModelDb DAOs against a fresh SQLite file per test. The constructor opens it through
 * DbHandler, applies schema.sql from the test output folder and inserts two users, one fingerprint
 * row and two report requests. All fingerprint and request rows belong to u1, and Dispose closes
 * the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using ModelDb.dao;
using ModelDb.model;
using Xunit;

public class ModelDbTests : IDisposable
{
    private readonly SQLiteConnection conn;

    public ModelDbTests()
    {
        string db = Path.Combine(TestEnv.NewDir(), "users.db");
        conn = DbHandler.openConnection("Data Source=" + db);
        Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
        // u1 fills every optional column. The column is spelled gurdian while the model field is
        // guardian, and the lower-case july must read back upper-cased.
        Execute("insert into user (uuid, name, sex, age, gurdian, graduation_date) values (@p0, @p1, @p2, @p3, @p4, @p5)", "u1", "张三", "男", 12, "张父", "2020-july");
        // u2 has only uuid and name, for the null-column test.
        Execute("insert into user (uuid, name) values (@p0, @p1)", "u2", "李四");
        Execute("insert into userfp (useruuid, finger_index, path_0, path_7) values (@p0, @p1, @p2, @p3)", "u1", 5, "images/a.bmp", "images/b.bmp");
        Execute("insert into reportreq (useruuid, urgent_hour, req_time, type) values (@p0, @p1, @p2, @p3)", "u1", 24, "2024-01-02", "full");
        // This request has no req_time, so it reads back null.
        Execute("insert into reportreq (useruuid, urgent_hour, type) values (@p0, @p1, @p2)", "u1", 0, "et");
    }

    public void Dispose()
    {
        DbHandler.CloseConnection(conn);
    }

    private void Execute(string sql, params object[] values)
    {
        using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
        {
            for (int i = 0; i < values.Length; i++)
            {
                // Names follow position, matching the @p0, @p1 placeholders in the SQL.
                cmd.Parameters.Add(new SQLiteParameter("@p" + i, values[i]));
            }
            cmd.ExecuteNonQuery();
        }
    }

    [Fact]
    public void UsersAreReadWithTheirFingerprintsAndRequests()
    {
        // Users come back in insert order, u1 then u2.
        List<User> users = new UserDao().QueryUser(conn);
        Assert.Equal(new[] { "张三", "李四" }, users.Select(u => u.name));
        User user = users[0];
        Assert.Equal("张父", user.guardian);
        // age is an integer column but a string on the model.
        Assert.Equal("12", user.age);
        Assert.Equal("2020-JULY", user.graduation_date);

        user.userFps = new UserFpDao().QueryUserFp(conn, user.uuid);
        Assert.Equal("images/b.bmp", user.GetUserFp(5).GetPath(7));
        // Unset path columns stay null, and a finger with no row gives null from GetUserFp.
        Assert.Null(user.GetUserFp(5).path_1);
        Assert.Null(user.GetUserFp(0));

        List<ReportReq> reqs = new ReportReqDao().QueryReportReq(conn, user.uuid);
        // Types are sorted before comparing, so query order does not matter.
        Assert.Equal(new[] { "et", "full" }, reqs.Select(r => r.type).OrderBy(t => t));
        Assert.Contains(reqs, r => r.urgent_hour == 24 && r.req_time == "2024-01-02");
        Assert.Contains(reqs, r => r.req_time == null);
    }

    [Fact]
    public void NullColumnsAndMissingRowsStayEmpty()
    {
        User user = new UserDao().QueryUser(conn)[1];
        Assert.Null(user.sex);
        Assert.Null(user.guardian);
        Assert.Empty(new UserFpDao().QueryUserFp(conn, user.uuid));
        Assert.Empty(new ReportReqDao().QueryReportReq(conn, user.uuid));
    }

    [Fact]
    public void FingerIndexPrefersTheUnderscoredColumnAndAcceptsTheOther()
    {
        // With both columns present, finger_index (5) must win over fingerindex (9).
        Execute("alter table userfp add column fingerindex integer");
        Execute("update userfp set fingerindex = @p0", 9);
        Assert.Equal(5, new UserFpDao().QueryUserFp(conn, "u1").Single().fingerIndex);

        // This table has only fingerindex. Renaming it to userfp makes the DAO fall back to that
        // column and read 3.
        Execute("create table old (useruuid text, fingerindex integer, path_0 text, path_1 text, path_2 text, path_3 text, path_4 text, path_5 text, path_6 text, path_7 text)");
        Execute("insert into old (useruuid, fingerindex, path_2) values (@p0, @p1, @p2)", "u2", 3, "images/c.bmp");
        Execute("drop table userfp");
        Execute("alter table old rename to userfp");
        UserFp fp = new UserFpDao().QueryUserFp(conn, "u2").Single();
        Assert.Equal(3, fp.fingerIndex);
        Assert.Equal("images/c.bmp", fp.GetPath(2));
        // Path slots run 0 to 7, so slot 8 is out of range.
        Assert.Throws<IndexOutOfRangeException>(() => fp.GetPath(8));
    }
}
