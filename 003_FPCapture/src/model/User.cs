/*
 * Holds one person's registration details, per-finger fingerprint image slots, and report
 * requirements, with identity defined by _save_path_. The fingerprint helpers all go through
 * GetUserFP, which finds the UserFp for a finger index. Reads return null for a missing finger or
 * slot; SetUserFPType changes only an existing finger, while SetUserFPPath creates the entry on
 * demand. DeepClone returns an independent copy and fills in a new uuid when the source has none.
 */
using FPCapture.log;
using FPCapture.util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace FPCapture.model
{
    public class User : IDeepCloneable<User>
    {
        /// <summary>
        /// Acts as the identity for Equals and GetHashCode. Changing it while the user is a key in
        /// a hash-based collection leaves the entry filed under the old hash.
        /// </summary>
        public String _save_path_ { get; set; }

        public String uuid { get; set; }
        /// <summary>
        /// 名字
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 性别
        /// </summary>
        public string sex { get; set; }
        /// <summary>
        /// 出生日期
        /// </summary>
        public string birthday { get; set; }
        /// <summary>
        /// 年龄
        /// </summary>
        public string age { get; set; }
        /// <summary>
        /// 证件号
        /// </summary>
        public string certificate { get; set; }
        /// <summary>
        /// 监护人
        /// </summary>
        public string guardian { get; set; }
        /// <summary>
        /// 学校
        /// </summary>
        public string school { get; set; }
        /// <summary>
        /// 专业
        /// </summary>
        public string major { get; set; }
        /// <summary>
        /// 学位
        /// </summary>
        public string degree { get; set; }
        /// <summary>
        /// 毕业年份
        /// </summary>
        public string graduation_date { get; set; }
        /// <summary>
        /// 电话
        /// </summary>
        public string phonenum { get; set; }
        /// <summary>
        /// 登记日期
        /// </summary>
        public string createDate { get; set; }
        /// <summary>
        /// 邮箱
        /// </summary>
        public string email { get; set; }
        /// <summary>
        /// 国家
        /// </summary>
        public string country { get; set; }
        /// <summary>
        /// 邮政编码
        /// </summary>
        public string postalcode { get; set; }
        /// <summary>
        /// 地址
        /// </summary>
        public string address { get; set; }
        /// <summary>
        /// 经纪人Id
        /// </summary>
        public string proxyId { get; set; }
        /// <summary>
        /// 经纪人名字
        /// </summary>
        public string proxyName { get; set; }
        /// <summary>
        /// 经纪人电话
        /// </summary>
        public string proxyPhonenum { get; set; }
        /// <summary>
        /// 推荐人
        /// </summary>
        public string introducer { get; set; }
        /// <summary>
        /// 血型
        /// </summary>
        public string bloodType { get; set; }
        /// <summary>
        /// 爱好
        /// </summary>
        public string hobby { get; set; }
        /// <summary>
        /// 职务
        /// </summary>
        public string position { get; set; }
        /// <summary>
        /// 职业
        /// </summary>
        public string profession { get; set; }
        /// <summary>
        /// 指纹信息
        /// </summary>
        [XmlArray("userFpsArray")]
        public List<UserFp> userFps { get; set; }
        /// <summary>
        /// 报告信息要求
        /// </summary>
        public ReportReq reportReq { get; set; }

        /// <summary>
        /// Two users are equal when their _save_path_ values match. A user with a null _save_path_
        /// equals only itself, as GetHashCode then falls back to the identity hash.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (obj.GetType() != this.GetType())
            {
                // Uses an exact type check, so an instance of a subclass never equals a User.
                return false;
            }
            return this._save_path_ == null ? ReferenceEquals(this, obj) : ((User)obj)._save_path_ == this._save_path_;
        }
        /// <summary>
        /// Stays consistent with Equals: equal save paths give equal hashes, and without a save
        /// path the identity hash matches the reference comparison.
        /// </summary>
        public override int GetHashCode()
        {
            if (this._save_path_ != null)
            {
                return this._save_path_.GetHashCode();
            }
            return base.GetHashCode();
        }
        public User DeepClone()
        {
            User user = new User();
            user._save_path_ = this._save_path_;
            user.uuid = this.uuid;
            user.address = this.address;
            user.birthday = this.birthday;
            user.age = this.age;
            user.bloodType = this.bloodType;
            user.certificate = this.certificate;
            user.country = this.country;
            user.createDate = this.createDate;
            user.degree = this.degree;
            user.email = this.email;
            user.graduation_date = this.graduation_date;
            user.guardian = this.guardian;
            user.hobby = this.hobby;
            user.introducer = this.introducer;
            user.major = this.major;
            user.name = this.name;
            user.phonenum = this.phonenum;
            user.position = this.position;
            user.postalcode = this.postalcode;
            user.profession = this.profession;
            user.proxyId = this.proxyId;
            user.proxyName = this.proxyName;
            user.proxyPhonenum = this.proxyPhonenum;
            user.school = this.school;
            user.sex = this.sex;
            // Nested objects are cloned rather than shared, so editing the clone's report or
            // fingerprint entries leaves the source unchanged.
            user.reportReq = this.reportReq == null ? null : this.reportReq.DeepClone();
            if (this.userFps == null)
            {
                user.userFps = null;
            }
            else
            {
                user.userFps = new List<UserFp>();
                foreach (UserFp userFp in this.userFps)
                {
                    user.userFps.Add(userFp.DeepClone());
                }
            }
            // A source with a null, empty or whitespace uuid yields a clone with a new GUID, so
            // the two uuids differ; a uuid that is already set is kept.
            if (string.IsNullOrWhiteSpace(user.uuid))
            {
                user.uuid = Guid.NewGuid().ToString();
            }
            return user;
        }
        /// <summary>
        /// Scans the list linearly and returns the first UserFp whose fingerIndex matches, or null
        /// when the list is null or has no such finger.
        /// </summary>
        private UserFp GetUserFP(int finger_index)
        {
            if (this.userFps == null)
            {
                return null;
            }
            foreach (UserFp fp in userFps)
            {
                if (fp.fingerIndex == finger_index)
                {
                    return fp;
                }
            }
            return null;
        }

        public String GetUserFPType(int finger_index)
        {
            UserFp fp = GetUserFP(finger_index);
            if (fp == null)
            {
                return null;
            }
            return fp.type;
        }
        /// <summary>
        /// Does nothing when the finger has no entry yet; only SetUserFPPath creates entries.
        /// </summary>
        public void SetUserFPType(int finger_index, String type)
        {
            UserFp fp = GetUserFP(finger_index);
            if (fp != null)
            {
                fp.type = type;
            }
        }

        /// <summary>
        /// Returns null for an unknown finger and, through UserFp.GetPath, for any slot outside 0
        /// to 7.
        /// </summary>
        public String GetUserFPPath(int finger_index, int fp_index)
        {
            UserFp fp = GetUserFP(finger_index);
            if (fp == null)
            {
                return null;
            }
            return fp.GetPath(fp_index);
        }

        /// <summary>
        /// Example: with no entry for finger 3, SetUserFPPath(3, 2, p) appends a UserFp with
        /// fingerIndex 3 and path_2 = p. An out-of-range fp_index still creates the finger entry
        /// but stores no path.
        /// </summary>
        public void SetUserFPPath(int finger_index, int fp_index, String path)
        {
            UserFp fp = GetUserFP(finger_index);
            if (fp == null)
            {
                fp = new UserFp();
                fp.fingerIndex = finger_index;
                if (this.userFps == null)
                {
                    this.userFps = new List<UserFp>();
                }
                this.userFps.Add(fp);
            }
            fp.SetPath(fp_index, path);
        }
    }
}
