/*
 * Holds one user row as string properties, along with that user's fingerprint list and a report
 * request. It also looks up a fingerprint by its finger index.
 */
using System.Collections.Generic;

namespace ModelDb.model
{
    public class User
    {
        public string uuid { set; get; }
        public string name { set; get; }
        public string sex { set; get; }
        public string birthday { set; get; }
        public string age { set; get; }
        public string certificate { set; get; }
        public string guardian { set; get; }
        public string school { set; get; }
        public string major { set; get; }
        public string degree { set; get; }
        public string graduation_date { set; get; }
        public string phonenum { set; get; }
        public string createDate { set; get; }
        public string email { set; get; }
        public string country { set; get; }
        public string postalcode { set; get; }
        public string address { set; get; }
        public string proxyId { set; get; }
        public string proxyName { set; get; }
        public string proxyPhonenum { set; get; }
        public string introducer { set; get; }
        public string bloodType { set; get; }
        public string hobby { set; get; }
        public string position { set; get; }
        public string profession { set; get; }
        /// <summary>
        /// This may be null, and both GetUserFp lookups treat null as no match.
        /// </summary>
        public List<UserFp> userFps { get; set; }
        public ReportReq reportReq { get; set; }

        /// <summary>
        /// 获取指针指定的userFp
        /// </summary>
        /// <param name="fingerIndex">手指指针</param>
        /// <returns>指针指定的UserFp</returns>
        public UserFp GetUserFp(int fingerIndex)
        {
            // Delegates to the static overload, passing this user's own list.
            return GetUserFp(userFps, fingerIndex);
        }

        /// <summary>
        /// 根据指针从userfps中获取指定的userfp
        /// </summary>
        /// <param name="fingerIndex">手指指针</param>
        /// <returns>指定的userFp</returns>
        public static UserFp GetUserFp(List<UserFp> userFps, int fingerIndex)
        {
            // A null list returns null rather than throwing.
            if (userFps != null)
            {
                // This is a linear scan, so with duplicate finger indices the first entry in list
                // order wins. For example, with entries indexed 2, 5, 5, a lookup of 5 returns the
                // second entry.
                foreach (UserFp userFp in userFps)
                {
                    if (userFp.fingerIndex == fingerIndex)
                    {
                        return userFp;
                    }
                }
            }
            // Null here also means that no entry matched.
            return null;
        }
    }
}
