/*
 * Keeps an in-memory list of User records loaded from the workspace's objdata folder and gives
 * callers deep copies of it. The first GetUsers call, or one with forceLoad, reads every file
 * there, rewrites XML records as JSON, fills in missing ids and birthdays, and sorts the list by
 * createDate, newest first. SeveUser writes one record and re-sorts the list; DeleteUser removes a
 * record's files and its entry. All three share one lock over the static list.
 */
using FPCapture.log;
using FPCapture.model;
using FPCapture.util;
using System;
using System.Collections.Generic;
using System.IO;
using FPCapture.io;

namespace FPCapture.cache
{
    public class CaptureCache
    {



        /// <summary>
        /// Guards userList for GetUsers, DeleteUser and SeveUser. loadUsers calls SeveUser while
        /// holding this lock, which works because the same thread can re-enter a C# lock.
        /// </summary>
        private static object __lock__ = new object();

        public static List<User> GetUsers(bool forceLoad, String workspace)
        {
            lock (__lock__)
            {
                if (userList == null | forceLoad)
                {
                    userList = loadUsers(workspace);
                }
                // Callers get copies, so changes they make to returned users do not reach the
                // cache unless the user is passed back to SeveUser.
                List<User> cloneUserList = new List<User>();
                foreach (var user in userList)
                {
                    cloneUserList.Add(user.DeepClone());
                }
                return cloneUserList;
            }
        }
        private static List<User> loadUsers(String workspace)
        {
            userList = new List<User>();
            string objpath = Path.Combine(workspace, "objdata");
            PathUtil.CreateFolder(objpath);
            Logger.Log(Level.INFO, "loadObjData: " + objpath);
            var paths = Directory.GetFiles(objpath);
            foreach (var path in paths)
            {
                Logger.Log(Level.INFO, "load object data: " + path);
                try
                {
                    // Files ending in proxy.json or proxy.xml are not read as users.
                    if (path.EndsWith("proxy.json") || path.EndsWith("proxy.xml"))//proxy
                    {
                        continue;
                    }
                    else if (path.EndsWith(".xml"))
                    {
                     
                        var user = Reader.ReadXMLObject<User>(path);
                        String bakPath = user._save_path_;
                        user._save_path_ = Path.Combine("objdata", Path.GetFileName(user._save_path_));
                        user._save_path_ = user._save_path_.Substring(0, user._save_path_.Length - 4) + ".json";
                        userList.Add(user);
                        // The record stays in the list either way. Only a successful JSON write
                        // lets the XML file be deleted; on failure the path read from the XML is
                        // put back.
                        if (XMLPatch.patch(user, path))
                        {
                            PathUtil.Delete(path);
                        }
                        else
                        {
                            user._save_path_ = bakPath;
                        }
                      
                    }
                    else
                    {
                        var user = Reader.ReadJsonObject<User>(path);
                        userList.Add(user);
                    }
                }
                catch (Exception e)
                {
                    // An unreadable file is logged and skipped, and the remaining files still
                    // load.
                    Logger.Log(Level.ERROR, e);
                }
            }
            // The walk goes over a copy: SeveUser below re-sorts userList.
            foreach (var user in userList.ToArray())
            {
                if (String.IsNullOrWhiteSpace(user.uuid))
                {//修补更新之前的缓存
                    user.uuid = Guid.NewGuid().ToString();
                    SeveUser(user, workspace);
                }
                if (String.IsNullOrWhiteSpace(user.birthday))
                {//添加缺失的生日
                    // An age that does not parse falls back to 1. Age "30" gives the date thirty
                    // years before today, formatted as yyyy-MM-dd. This value is set in memory
                    // only, after any save above.
                    DateTime now = DateTime.Now;
                    int age = 1;
                    try
                    {
                        age = int.Parse(user.age);
                    }
                    catch (Exception)
                    {
                    }

                    user.birthday = now.AddYears(-1 * age).ToString("yyyy-MM-dd");

                }
            }
            // Sorts newest createDate first. Convert.ToDateTime turns a null createDate into
            // DateTime.MinValue, which places it last, and it throws on text it cannot parse.
            userList.Sort((x, y) =>
            {
                DateTime xd = Convert.ToDateTime(x.createDate);
                DateTime yd = Convert.ToDateTime(y.createDate);
                return -xd.CompareTo(yd);
            });
            return userList;
        }

        public static void DeleteUser(User user, String workspace)
        {
            lock (__lock__)
            {
                PathUtil.Delete(Path.Combine(workspace, user._save_path_));
                // Tries every index pair with i from 0 to 9 and j from 0 to 7, 80 in all; pairs
                // with no path are skipped.
                for (int i = 0; i < 10; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        var path = user.GetUserFPPath(i, j);
                        if (path != null)
                        {
                            PathUtil.Delete(Path.Combine(workspace, path));
                        }
                    }
                }
                userList.Remove(user);
            }
        }


        public static void SeveUser(User user, String workspace)
        {
            lock (__lock__)
            {
                // A record saved for the first time gets a new file objdata\<guid>.json, relative
                // to the workspace.
                if (string.IsNullOrEmpty(user._save_path_))
                {
                    user._save_path_ = Path.Combine("objdata", Guid.NewGuid() + ".json");
                }

                Writer.WriteJsonObject(user, Path.Combine(workspace, user._save_path_));
                userList.Remove(user);
                userList.Add(user);
                userList.Sort((x, y) =>
                {
                    DateTime xd = Convert.ToDateTime(x.createDate);
                    DateTime yd = Convert.ToDateTime(y.createDate);
                    return -xd.CompareTo(yd);
                });
            }

        }



        /// <summary>
        /// Null until the first GetUsers call loads it.
        /// </summary>
        private static List<User> userList = null;





    }


}
