using System.Configuration;
using FPCapture.util;

namespace FPCapture
{
    /// <summary>
    /// Program-wide settings: the workspace that holds the users, their images and the logs, and
    /// the address that each exported mail is copied to (appSettings EmailCC), and the password of
    /// the account it is sent from (appSettings MailPassword).
    /// </summary>
    public class Config
    {
        public static string Workspace { get; set; } = PathUtil.GetWorkingFolder(PathUtil.FP_CAPTURE);

        public static string EmailCC { get; set; } = ConfigurationManager.AppSettings["EmailCC"];

        public static string MailPassword { get; set; } = ConfigurationManager.AppSettings["MailPassword"];
    }
}
