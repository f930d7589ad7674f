/*
 * Holds one fingerprint record for a user: its finger index, some metadata, and eight path slots
 * named path_0 to path_7. SetPath and GetPath give index-based access to those slots, so callers
 * can loop over 0 to 7 instead of naming each property.
 */
using System;

namespace ModelDb.model
{
    public class UserFp
    {
        /// <summary>
        /// User.GetUserFp compares this value with its argument. UserFpDao fills it from the
        /// finger_index or fingerindex column.
        /// </summary>
        public int fingerIndex { set; get; }
        public string type { set; get; }
        public int rc { set; get; }
        public string remark { get; set; }
        public int validCount { set; get; }
        public string path_0 { set; get; }
        public string path_1 { set; get; }
        public string path_2 { set; get; }
        public string path_3 { set; get; }
        public string path_4 { set; get; }
        public string path_5 { set; get; }
        public string path_6 { set; get; }
        public string path_7 { set; get; }

        /// <summary>
        /// 根据index设置path
        /// </summary>
        /// <param name="index">要设置的部分， 取值范围0-7</param>
        /// <param name="path">路径</param>
        public void SetPath(int index, string path)
        {
            // Each index maps straight to its own property; for example, index 3 writes path_3.
            switch (index)
            {
                case 0:
                    path_0 = path;
                    break;
                case 1:
                    path_1 = path;
                    break;
                case 2:
                    path_2 = path;
                    break;
                case 3:
                    path_3 = path;
                    break;
                case 4:
                    path_4 = path;
                    break;
                case 5:
                    path_5 = path;
                    break;
                case 6:
                    path_6 = path;
                    break;
                case 7:
                    path_7 = path;
                    break;
                default:
                    // Any index outside 0 to 7, negatives included, throws, so no slot is written.
                    throw new IndexOutOfRangeException($"{index} not in range [0,7]");
            }
        }

        /// <summary>
        /// 根据index获取path
        /// </summary>
        /// <returns>index代表的路径</returns>
        public string GetPath(int index)
        {
            // Uses the same mapping as SetPath, so GetPath(i) returns the value last stored
            // through SetPath(i, ...) or through path_i directly.
            switch (index)
            {
                case 0:
                    return path_0;
                case 1:
                    return path_1;
                case 2:
                    return path_2;
                case 3:
                    return path_3;
                case 4:
                    return path_4;
                case 5:
                    return path_5;
                case 6:
                    return path_6;
                case 7:
                    return path_7;
                default:
                    // An out-of-range read throws the same exception as SetPath instead of
                    // returning null, which an unset slot returns.
                    throw new IndexOutOfRangeException($"{index} not in range [0,7]");
            }
        }
    }
}
