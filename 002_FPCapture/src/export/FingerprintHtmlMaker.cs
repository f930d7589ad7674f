/*
 * Fills the HTML template stored in resources with a user's text fields and fingerprint image
 * paths, using plain string replacement of {{...}} markers. The text fields are filled first and
 * then the image markers, each pass working on the string the previous pass returned. Null values
 * blank their markers, and any marker not listed here is left in the output.
 */
using System;
using FPCapture.model;

namespace FPCapture.export
{
    class FingerprintHtmlMaker
    {
        /// <summary>
        /// Starts from the template each call, so no state is kept between users.
        /// </summary>
        public static string MakeInfoHtml(User user)
        {
            string result = Properties.Resources.pdf;
            result = MatchUserInfo(result, user);
            result = MatchUserFps(result, user);
            return result;
        }

        private static  string MatchUserInfo( string msg ,User user )
        {
            // Each Replace returns a new string for the next one to work on. A null field turns
            // its marker into empty text.
            msg = msg.Replace("{{name}}",         (user.name != null           ? user.name          : ""));
            msg = msg.Replace("{{sex}}",          (user.sex != null            ? user.sex           : ""));
            msg = msg.Replace("{{brithday}}",     (user.birthday != null       ? user.birthday      : ""));
            msg = msg.Replace("{{certificate}}",  (user.certificate != null    ? user.certificate   : ""));
            msg = msg.Replace("{{hobby}}",        (user.hobby != null          ? user.hobby         : ""));
            msg = msg.Replace("{{blood_type}}",   (user.bloodType != null      ? user.bloodType     : ""));
            msg = msg.Replace("{{school}}",       (user.school != null         ? user.school        : ""));
            msg = msg.Replace("{{graduation_date}}", (user.graduation_date != null ? user.graduation_date : "")); 
            msg = msg.Replace("{{degree}}",       (user.degree != null         ? user.degree        : ""));
            msg = msg.Replace("{{major}}",        (user.major != null          ? user.major         : ""));
            msg = msg.Replace("{{guardian}}",     (user.guardian != null       ? user.guardian      : ""));
            msg = msg.Replace("{{phonenum}}",     (user.phonenum != null       ? user.phonenum      : ""));
            msg = msg.Replace("{{email}}",        (user.email != null          ? user.email         : ""));
            msg = msg.Replace("{{postalcode}}",   (user.postalcode != null     ? user.postalcode    : ""));
            msg = msg.Replace("{{address}}",      (user.address != null        ? user.address       : ""));
            msg = msg.Replace("{{proxyId}}",      (user.proxyId != null        ? user.proxyId       : ""));
            msg = msg.Replace("{{proxyName}}",    (user.proxyName != null      ? user.proxyName     : ""));
            msg = msg.Replace("{{proxyPhonenum}}",(user.proxyPhonenum != null  ? user.proxyPhonenum : ""));
            msg = msg.Replace("{{introducer}}",   (user.introducer != null     ? user.introducer    : ""));
            msg = msg.Replace("{{createDate}}",   (user.createDate != null     ? user.createDate    : ""));
            return msg;
        }

        /// <summary>
        /// Fingers 0 to 4 fill the even slots 0, 2, 4, 6, 8, and fingers 5 to 9 fill the odd slots
        /// 1 to 9. For example, finger 6 fills the {{img_3_*}} markers.
        /// </summary>
        private static string MatchUserFps(string msg, User user)
        {
            msg = MatchUserFp(msg, user, 0, 0);
            msg = MatchUserFp(msg, user, 1, 2);
            msg = MatchUserFp(msg, user, 2, 4);
            msg = MatchUserFp(msg, user, 3, 6);
            msg = MatchUserFp(msg, user, 4, 8);
            msg = MatchUserFp(msg, user, 5, 1);
            msg = MatchUserFp(msg, user, 6, 3);
            msg = MatchUserFp(msg, user, 7, 5);
            msg = MatchUserFp(msg, user, 8, 7);
            msg = MatchUserFp(msg, user, 9, 9);
            return msg;
        }

        /// <summary>
        /// Fills images 0 to 7 of one finger from the user, using the paths as stored and not
        /// joined to the workspace. Slot 8 is always blanked, so {{img_N_8}} never shows a path.
        /// </summary>
        private static string MatchUserFp(string msg, User user, int finger_index, int img_index)
        {
            for(var i = 0; i < 8; ++i)
            {
                var path = user.GetUserFPPath(finger_index, i);
                msg = msg.Replace( "{{img_" + img_index + "_" + i + "}}",  (path != null ? path     : "") );
            }
            msg = msg.Replace("{{img_" + img_index + "_" + 8 + "}}"  , ("") );
            return msg;
        }
    }
}
