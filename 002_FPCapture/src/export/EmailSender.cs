/*
 * Builds one plain-text email per call that describes a user's report request, and attaches the
 * given files. The subject and body carry the agent, user, report type and urgency fields, both
 * encoded as GB2312. Delivery uses an SSL SMTP connection, and any send error reaches the caller.
 */
using System;
using System.Text;
using System.Net.Mail;
using FPCapture.model;
using System.Threading;

namespace FPCapture.export
{
    public class EmailSender
    {
        /// <summary>
        /// Converts to UTC first, so a local time and a UTC time for the same instant give the same
        /// result. The result is in milliseconds, so one second after the epoch gives 1000.
        /// </summary>
        static private long ToUnixTime(DateTime date)
        {
            DateTime unixStartTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return Convert.ToInt64((date.ToUniversalTime() - unixStartTime).TotalMilliseconds);
        }

        static public long NowMs() { return ToUnixTime(DateTime.Now); }

        static public void Send(User user, params string[] attachs)
        {

            MailMessage message = new MailMessage();
            message.From = new MailAddress("capture@sender.example");
            
            
            message.To.Add(new MailAddress("service@vendor.example"));
            // The second recipient is read from configuration on each call.
            message.To.Add(new MailAddress(FPCapture.Config.EmailCC));

            // Six bracketed fields in this order: agent id, agent name, user name, report type
            // label, urgent hours, and the local send time.
            message.Subject = string.Format("指纹数据v2.0 [{0}] [{1}] [{2}] [{3}] [{4}] [{5}]",
                                            user.proxyId, user.proxyName, user.name,
                                            FPCapture.conf.ConfReportType.GetValue(user.reportReq.type), 
                                            user.reportReq.urgent_hour ,DateTime.Now.ToString( "yyyy-MM-dd HH:mm:ss" )); 
            message.SubjectEncoding = Encoding.GetEncoding("GB2312");

            message.Body = string.Format("代理商ID:{0}\n代理商名称:{1}\n用户姓名:{2}\n报告类型:{3}\n加急时间:{4}", user.proxyId, user.proxyName, user.name,
                                         FPCapture.conf.ConfReportType.GetValue( user.reportReq.type), user.reportReq.urgent_hour);
            // A non-null remark goes after a blank line, and an empty remark still adds the two
            // newlines.
            if (user.reportReq.remark != null)
            {
                message.Body += string.Format("\n\n{0}", user.reportReq.remark);
            }

            message.IsBodyHtml = false;
            message.BodyEncoding = Encoding.GetEncoding("GB2312");
            message.Priority = MailPriority.High;
            // With params and no arguments this is an empty array, so null only arrives when a
            // caller passes it. Each entry is a file path that Attachment opens.
            if (attachs != null)
            {
                foreach(var attach in attachs)
                    message.Attachments.Add(new Attachment(attach));
            }        

            SmtpClient sc = new SmtpClient();
            sc.Credentials = new System.Net.NetworkCredential("SMTP_USER", FPCapture.Config.MailPassword);
            sc.DeliveryMethod = SmtpDeliveryMethod.Network;
            sc.EnableSsl = true;
            // Timeout is in milliseconds: 10 * 1000 is 10 seconds for the send.
            sc.Timeout = 10 * 1000;
            sc.Host = "smtp.qq.com";
            sc.Port = 587;

            // Disposing lets go of the attached files.
            using (message.Attachments)
            using (sc)
            {
                sc.Send(message);
            }
        }
    }
}
