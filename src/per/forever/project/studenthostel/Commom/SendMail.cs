/*
 * Builds and sends mail over SMTP with System.Net.Mail and reports the outcome as a string code,
 * which ResultMessage turns into user text. SendEmail checks each ';'-separated recipient before
 * sending and can add an attachment, CC and BCC. SendMailThanks sends a fixed reply to one
 * recipient without checking it. Both read the sender account, password, host and port from
 * appSettings on every call and catch every exception, so neither throws to the caller.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Net.Mail;
using System.Net;

namespace per.forever.project.studenthostel.Commom
{
    public class SendMail
    {
        public SendMail()
        {
        }
        /// <summary>
        /// Returns "1" after a send and "-1" when any recipient fails the pattern. On failure it
        /// returns "[LoginFailed] " or "[Error] " followed by the exception message.
        /// </summary>
        public string SendEmail(string Username, string SendTo, string SendBCC, string SendCC, string SendFrom, string Subject, string Body, string AttachmentPath)
        {
            try
            {
                Regex r = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

                bool IsMatch = true;
                String[] EmailAddress = SendTo.Split(';');
                foreach (string Email in EmailAddress)
                {
                    IsMatch = r.IsMatch(Email);
                    if (!IsMatch)
                        return "-1";
                }
                if (IsMatch)
                {
                    try
                    {
                        // A missing key makes ToString throw here. That exception, like any from
                        // building or sending the message, lands in the inner catch and yields the
                        // "[LoginFailed] " prefix.
                        string FromEmailAddress = ConfigurationManager.AppSettings["FromEmailAddress"].ToString();
                        string Password = ConfigurationManager.AppSettings["FromEmailPassword"].ToString();
                        string SMTPHost = ConfigurationManager.AppSettings["SMTPHost"].ToString();
                        string SMTPPort = ConfigurationManager.AppSettings["SMTPPort"].ToString();

                        // The caller's From address goes on the message, while the login
                        // credentials come from FromEmailAddress and FromEmailPassword in
                        // configuration. The message takes its recipients separated by commas.
                        MailMessage mail = new MailMessage(SendFrom, SendTo.Replace(';', ','), Subject, Body);
                        mail.BodyEncoding = System.Text.Encoding.UTF8;
                        mail.SubjectEncoding = System.Text.Encoding.UTF8;
                        mail.Priority = MailPriority.High;
                        // The attachment, BCC and CC are added only when their strings are
                        // non-null and non-empty.
                        if (AttachmentPath != null && !AttachmentPath.Equals(""))
                        {
                            Attachment data = new Attachment(AttachmentPath);
                            mail.Attachments.Add(data);
                        }
                        if (SendBCC != null && !SendBCC.Equals(""))
                        {
                            mail.Bcc.Add(SendBCC); // email chìm của mail
                        }
                        if (SendCC != null && !SendCC.Equals(""))
                        {
                            mail.CC.Add(SendCC);
                        }

                        SmtpClient smtpserver = new SmtpClient();
                        smtpserver.Host = "smtp.gmail.com";
                        smtpserver.Credentials = new NetworkCredential(FromEmailAddress, Password);
                        // An empty SMTPPort gives 0 for the port; a non-numeric value makes
                        // Convert.ToInt32 throw into the inner catch.
                        smtpserver.Port = !String.IsNullOrEmpty(SMTPPort) ? Convert.ToInt32(SMTPPort) : 0;
                        // This assignment replaces the host set two lines above, so the SMTPHost
                        // setting decides the server.
                        smtpserver.Host = SMTPHost;
                        smtpserver.EnableSsl = true;
                        // Disposing the message closes its attachment file, whether the send
                        // succeeds or throws.
                        using (mail)
                        using (smtpserver)
                        {
                            smtpserver.Send(mail);
                        }
                        return "1";
                    }
                    catch (Exception ex)
                    {
                        return "[LoginFailed] " + ex.Message;
                    }
                }
                return "0";
            }
            catch (Exception ex)
            {
                return "[Error] " + ex.Message;
            }
        }

        /// <summary>
        /// Sends a fixed subject and a body greeting Username to SendTo. Unlike SendEmail it runs
        /// no address check, so it never returns "-1", and an address that cannot be parsed
        /// surfaces as an exception caught below with the "[LoginFailed] " prefix.
        /// </summary>
        public string SendMailThanks(string SendTo, string Username, string SendFrom)
        {
            try
            {
                string Title = "Thư cám ơn";
                string Content = "Xin chào " + Username + "!\nXin cám ơn bạn đã gửi phản hồi tới cho chúng tôi!.\n"
                        + " Chúng tôi sẽ phúc đáp lại cho Bạn trong thời gian sớm nhất\nBan phát triển";
                string Cc = "";
                string Bcc = "";

                try
                {
                    string FromEmailAddress = ConfigurationManager.AppSettings["FromEmailAddress"].ToString();
                    string Password = ConfigurationManager.AppSettings["FromEmailPassword"].ToString();
                    string SMTPHost = ConfigurationManager.AppSettings["SMTPHost"].ToString();
                    string SMTPPort = ConfigurationManager.AppSettings["SMTPPort"].ToString();

                    MailMessage mail = new MailMessage(SendFrom, SendTo, Title, Content);
                    mail.BodyEncoding = System.Text.Encoding.UTF8;
                    mail.SubjectEncoding = System.Text.Encoding.UTF8;
                    mail.Priority = MailPriority.High;

                    if (Bcc != null && !Bcc.Equals(""))
                    {
                        mail.Bcc.Add(Bcc); // email chìm của mail
                    }
                    if (Cc != null && !Cc.Equals(""))
                    {
                        mail.CC.Add(Cc);
                    }

                    SmtpClient smtpserver = new SmtpClient();
                    smtpserver.Host = "smtp.gmail.com";
                    smtpserver.Credentials = new NetworkCredential(FromEmailAddress, Password);
                    // Same host and port handling as SendEmail: the SMTPHost setting overrides the
                    // literal host, and an empty SMTPPort gives 0.
                    smtpserver.Port = !String.IsNullOrEmpty(SMTPPort) ? Convert.ToInt32(SMTPPort) : 0;
                    smtpserver.Host = SMTPHost;
                    smtpserver.EnableSsl = true;
                    smtpserver.Send(mail);
                    return "1";
                }
                catch (Exception ex)
                {
                    return "[LoginFailed] " + ex.Message;
                }
            }
            catch (Exception ex)
            {
                return "[Error] " + ex.Message;
            }
        }

        /// <summary>
        /// Maps exact codes to user text: "-1", "0" and "1" each get their own message. Everything
        /// else, including null and the prefixed failure strings the send methods return, such as
        /// "[LoginFailed] " followed by a message, falls to the generic system-error text.
        /// </summary>
        public String ResultMessage(String result)
        {
            if (result != null)
            {
                if (result.Equals("-1"))
                {
                    return "Không đúng định dạng email";
                }
                else if (result.Equals("0"))
                {
                    return "Gửi thông báo thất bại vui lòng kiểm tra lại thông tin!";
                }
                else if (result.Equals("1"))
                {
                    return "Gửi thông tin thành công!";
                }
                else if (result.Equals("[LoginFailed]") || result.Equals("[Error]"))
                {
                    return "Xảy ra lỗi của hệ thống bạn vui lòng quay lại sau!";
                }
                else
                {
                    return "Xảy ra lỗi của hệ thống bạn vui lòng quay lại sau!";
                }
            }
            else
            {
                return "Xảy ra lỗi của hệ thống bạn vui lòng quay lại sau!";
            }
        }
    }
}
