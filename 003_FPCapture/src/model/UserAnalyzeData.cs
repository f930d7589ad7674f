/*
 * Links a user and its analysis data to the file path they came from and their load time.
 */
using FPCapture.log;
using System;
namespace FPCapture.model
{
    public class UserAnalyzeData : IComparable
    {
        public String path;
        public User user;
        public DateTime lastLoadTime;
        public AnalyzeData analyzeData;
        public int CompareTo(object obj)
        {
            try
            {
                var otherData = obj as UserAnalyzeData;
                // Orders by user name and breaks ties by hash code, so distinct entries with the
                // same name do not compare as equal. A null argument, user or name throws, and the
                // exception is logged and rethrown.
                int k = this.user.name.CompareTo(otherData.user.name);
                if (k == 0)
                {
                    return this.GetHashCode().CompareTo(otherData.GetHashCode());
                }
                else
                {
                    return k;
                }
            }
            catch (Exception e)
            {
                Logger.Log(Level.ERROR, e, "对象比较大小失败");
                throw e;
            }
        }
    }
}
