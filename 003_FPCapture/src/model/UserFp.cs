/*
 * Stores one finger's data: index, RC and type strings, and eight image path slots as separate
 * properties. GetPath and SetPath map the indexes 0 to 7 onto those properties.
 */
using System;

namespace FPCapture.model
{
    public class UserFp : IDeepCloneable<UserFp>
    {
        /// <summary>
        /// User's fingerprint helpers match this against their finger_index argument.
        /// </summary>
        public int fingerIndex { get; set; }
        public String RC { get; set; }
        public String type { get; set; }
        public String path_0 { get; set; }
        public String path_1 { get; set; }
        public String path_2 { get; set; }
        public String path_3 { get; set; }
        public String path_4 { get; set; }
        public String path_5 { get; set; }
        public String path_6 { get; set; }
        public String path_7 { get; set; }
        /// <summary>
        /// Every field is an int or a string, so copying each one produces a fully independent
        /// instance.
        /// </summary>
        public UserFp DeepClone()
        {
            UserFp fp = new UserFp();
            fp.fingerIndex = this.fingerIndex;
            fp.RC = this.RC;
            fp.type = this.type;
            fp.path_0 = this.path_0;
            fp.path_1 = this.path_1;
            fp.path_2 = this.path_2;
            fp.path_3 = this.path_3;
            fp.path_4 = this.path_4;
            fp.path_5 = this.path_5;
            fp.path_6 = this.path_6;
            fp.path_7 = this.path_7;
            return fp;
        }
        /// <summary>
        /// Example: GetPath(2) returns path_2, while GetPath(8) or GetPath(-1) falls through the
        /// switch and returns null, the same result as an empty slot.
        /// </summary>
        public String GetPath(int index)
        {
            switch (index)
            {
                case 0:
                    return this.path_0;
                case 1:
                    return this.path_1;
                case 2:
                    return this.path_2;
                case 3:
                    return this.path_3;
                case 4:
                    return this.path_4;
                case 5:
                    return this.path_5;
                case 6:
                    return this.path_6;
                case 7:
                    return this.path_7;
            }
            return null;
        }
        /// <summary>
        /// An index outside 0 to 7 matches no case, so the call changes nothing and raises no
        /// error.
        /// </summary>
        public void SetPath(int index, String path)
        {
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
            }
        }
    }
}
