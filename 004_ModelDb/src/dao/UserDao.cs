/*
 * Reads the whole user table into User objects, one per row, over a connection the caller
 * supplies. Each mapped column is copied as a string through GetString, so database NULLs become
 * null properties. The userFps and reportReq properties are not set here.
 */
using ModelDb.model;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace ModelDb.dao
{
    public class UserDao : BaseDao
    {
        public List<User> QueryUser(SQLiteConnection conn)
        {
            // graduation_date is uppercased in SQL and aliased back to its own name, so the row
            // lookup by "graduation_date" below still finds it.
            using (SQLiteCommand cmd = new SQLiteCommand(@"select id,uuid,name,sex,birthday,age,certificate,gurdian,school,major,degree,UPPER(graduation_date) as graduation_date,phonenum,createdate,email,country,postalcode,address,proxyid,proxyname,proxyphonenum,introducer,bloodtype,hobby,position,profession from user", conn))
            {
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                DataTable dataTable = new DataTable();
                // There is no WHERE clause, so every user row is loaded into memory before mapping
                // starts.
                adapter.Fill(dataTable);
                List<User> userList = new List<User>();
                foreach (DataRow row in dataTable.Rows)
                {
                    User user = new User();
                    user.uuid = GetString(row, "uuid");
                    user.name = GetString(row, "name");
                    user.sex = GetString(row, "sex");
                    user.birthday = GetString(row, "birthday");
                    // age is kept as text, like every other column here, because GetString is used
                    // throughout.
                    user.age = GetString(row, "age");
                    user.certificate = GetString(row, "certificate");
                    // The source column is named gurdian, while the property it fills is guardian.
                    user.guardian = GetString(row, "gurdian");
                    user.school = GetString(row, "school");
                    user.major = GetString(row, "major");
                    user.degree = GetString(row, "degree");
                    user.graduation_date = GetString(row, "graduation_date");
                    user.phonenum = GetString(row, "phonenum");
                    user.createDate = GetString(row, "createdate");
                    user.email = GetString(row, "email");
                    user.country = GetString(row, "country");
                    user.postalcode = GetString(row, "postalcode");
                    user.address = GetString(row, "address");
                    user.proxyId = GetString(row, "proxyid");
                    user.proxyName = GetString(row, "proxyname");
                    user.proxyPhonenum = GetString(row, "proxyphonenum");
                    user.introducer = GetString(row, "introducer");
                    user.bloodType = GetString(row, "bloodtype");
                    user.hobby = GetString(row,"hobby");
                    user.position = GetString(row, "position");
                    user.profession = GetString(row, "profession");
                    userList.Add(user);
                }
                return userList;
            }
        }
    }
}
