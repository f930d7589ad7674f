/*
 * Fills the report HTML template held in resources for one user. It works out an adult or child
 * view from the age and shows, for each of four fingers, only the pattern block that matches that
 * finger's recorded type. The markers use ${...} syntax and are replaced as plain strings, and the
 * computed age is written back to the User.
 */
using System;
using FPCapture.model;

namespace FPCapture.export
{
    class SimpleReportHtmlMaker
    {
        public static string MakeReportHtml(User user)
        {
            string result = Properties.Resources.html;

            // If name is null, String.Replace removes the marker rather than failing.
            result = result.Replace("${name}", user.name);

            //年龄
            {
                // The age is worked out only when it is blank, and the result is stored on the
                // user, so later calls reuse it.
                if( string.IsNullOrEmpty( user.age ) )
                {
                    // The value "0" stays if the birthday is missing or cannot be parsed, because
                    // the parse error is swallowed. That leads to the child view.
                    user.age = "0";
                    if( !string.IsNullOrEmpty( user.birthday ) )
                    {
                        try
                        {
                            // Convert.ToDateTime parses with the current culture's date format.
                            var date = Convert.ToDateTime( user.birthday );
                            // A year less until this year's birthday has come.
                            user.age =  (DateTime.Now.Year - date.Year - (DateTime.Now < date.AddYears(DateTime.Now.Year - date.Year) ? 1 : 0)).ToString() ;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // If someone was born 24 years ago and this year's birthday is still to come, the
                // age is 24 - 1 = 23. An age of 18 or more shows the adult view. A non-numeric age
                // set elsewhere makes int.Parse throw, which ends the whole call.
                if ( int.Parse( user.age )  >= 18 )
                {
                    // The two display markers are set as a pair, so exactly one of them becomes
                    // inline.
                    result = result.Replace("${adult_display}", "inline").Replace("${clild_display}", "none");
                }
                else
                {
                    result = result.Replace("${adult_display}", "none").Replace("${clild_display}", "inline");
                }
            }

            // The types of fingers 0, 5, 1 and 6 feed the four matchers. A missing type becomes
            // "", which matches no code, so all seven of that finger's blocks get none.
            result = MatchLeftThumb(result, (user.GetUserFPType(0) == null ? "" : user.GetUserFPType(0)));
            result = MatchRightThumb(result, (user.GetUserFPType(5) == null ? "" : user.GetUserFPType(5)));
            result = MatchLeftForefinger(result, (user.GetUserFPType(1) == null ? "" : user.GetUserFPType(1)));
            result = MatchRightForefinger(result, (user.GetUserFPType(6) == null ? "" : user.GetUserFPType(6)));

            return result;
        }

        /// <summary>
        /// The type is lowercased, so "DL" and "dl" match the same code, and "cpw" shares the dl
        /// block. Each block is inline only for its own code, so at most one is shown. For example,
        /// "PW" shows the pw block and hides the other six.
        /// </summary>
        private static string MatchLeftThumb( string msg , string  arg)
        {
            arg = arg.ToLower();
            msg = msg.Replace("${left_thumb_dl_display}", (arg == "dl" || arg == "cpw" ? "inline" : "none"));
            msg = msg.Replace("${left_thumb_sw_display}", (arg == "sw" ? "inline" : "none"));
            msg = msg.Replace("${left_thumb_pw_display}", (arg == "pw" ? "inline" : "none"));
            msg = msg.Replace("${left_thumb_ul_display}", (arg == "ul" ? "inline" : "none"));
            msg = msg.Replace("${left_thumb_rl_display}", (arg == "rl" ? "inline" : "none"));
            msg = msg.Replace("${left_thumb_pe_display}", (arg == "pe" ? "inline" : "none"));
            msg = msg.Replace("${left_thumb_sa_display}", (arg == "sa" ? "inline" : "none"));
            return msg;
        }

        /// <summary>
        /// Uses the same matching rule as the left thumb, applied to the right-thumb markers.
        /// </summary>
        private static string MatchRightThumb(string msg, string arg)
        {
            arg = arg.ToLower();
            msg = msg.Replace("${right_thumb_dl_display}", (arg == "dl" || arg == "cpw" ? "inline" : "none"));
            msg = msg.Replace("${right_thumb_sw_display}", (arg == "sw" ? "inline" : "none"));
            msg = msg.Replace("${right_thumb_pw_display}", (arg == "pw" ? "inline" : "none"));
            msg = msg.Replace("${right_thumb_ul_display}", (arg == "ul" ? "inline" : "none"));
            msg = msg.Replace("${right_thumb_rl_display}", (arg == "rl" ? "inline" : "none"));
            msg = msg.Replace("${right_thumb_pe_display}", (arg == "pe" ? "inline" : "none"));
            msg = msg.Replace("${right_thumb_sa_display}", (arg == "sa" ? "inline" : "none"));
            return msg;
        }

        /// <summary>
        /// Uses the same matching rule, applied to the left-forefinger markers.
        /// </summary>
        private static string MatchLeftForefinger(string msg, string arg)
        {
            arg = arg.ToLower();
            msg = msg.Replace("${left_forefinger_dl_display}", (arg == "dl" || arg == "cpw" ? "inline" : "none"));
            msg = msg.Replace("${left_forefinger_sw_display}", (arg == "sw" ? "inline" : "none"));
            msg = msg.Replace("${left_forefinger_pw_display}", (arg == "pw" ? "inline" : "none"));
            msg = msg.Replace("${left_forefinger_ul_display}", (arg == "ul" ? "inline" : "none"));
            msg = msg.Replace("${left_forefinger_rl_display}", (arg == "rl" ? "inline" : "none"));
            msg = msg.Replace("${left_forefinger_pe_display}", (arg == "pe" ? "inline" : "none"));
            msg = msg.Replace("${left_forefinger_sa_display}", (arg == "sa" ? "inline" : "none"));
            return msg;
        }

        /// <summary>
        /// Uses the same matching rule, applied to the right-forefinger markers.
        /// </summary>
        private static string MatchRightForefinger(string msg, string arg)
        {
            arg = arg.ToLower();
            msg = msg.Replace("${right_forefinger_dl_display}", (arg == "dl" || arg == "cpw" ? "inline" : "none"));
            msg = msg.Replace("${right_forefinger_sw_display}", (arg == "sw" ? "inline" : "none"));
  
            msg = msg.Replace("${right_forefinger_pw_display}", (arg == "pw" ? "inline" : "none"));
            msg = msg.Replace("${right_forefinger_ul_display}", (arg == "ul" ? "inline" : "none"));
            msg = msg.Replace("${right_forefinger_rl_display}", (arg == "rl" ? "inline" : "none"));
            msg = msg.Replace("${right_forefinger_pe_display}", (arg == "pe" ? "inline" : "none"));
            msg = msg.Replace("${right_forefinger_sa_display}", (arg == "sa" ? "inline" : "none"));
            return msg;
        }
    }
}
