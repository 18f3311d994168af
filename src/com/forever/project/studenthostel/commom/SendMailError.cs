/*
 * Mails an error report through SendMail, from the site's own account (FromEmailAddress).
 */
using System.Configuration;
using per.forever.project.studenthostel.Commom;

namespace com.forever.project.studenthostel.commom.SendMailX
{
    public class SendMailError
    {
        /// <summary>
        /// Returns SendMail's result code; a recipient that is not an e-mail address gives "-1"
        /// and nothing is sent.
        /// </summary>
        public static string SendM(string message, string to, string subject)
        {
            string from = ConfigurationManager.AppSettings["FromEmailAddress"];
            return new SendMail().SendEmail(from, to, "", "", from, subject, message, "");
        }
    }
}
