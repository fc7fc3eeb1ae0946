/*
 * Sends an HTML mail asynchronously over SMTP and raises SendComplete once it has been sent or has
 * failed. The short overload takes the sender, recipient and credential for a bug report from
 * project resources. The long overload builds the message, attaches files and starts the send. Its
 * completion handler disposes the attachments before passing the result on to SendComplete.
 */
using System.Net;
using System.Net.Mail;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using QuaraTro.Properties;

namespace QuaraTro
{
    public static class MailHelper
    {
        public static event SendCompletedEventHandler SendComplete;

        public static void SendMail(string body, IEnumerable<string> attachments)
        {
            SendMail(Resources.BugReportSourceMailAddress, Resources.BugReportDestMailAddress, "smtp.qq.com", new NetworkCredential(Resources.BugReportSourceMailAddress, Resources.BugReportSourceMailCredential), "Bug Report", body, attachments);
        }

        /// <summary>
        /// Holds the most recently built message so the completion handler can reach its
        /// attachments.
        /// </summary>
        static MailMessage myMail;
        public static void SendMail(string from, string to, string smtpHost, NetworkCredential smtpCredential, string subject, string body, IEnumerable<string> attachments)
        {
            myMail = new MailMessage();
            myMail.From = new MailAddress(from);
            myMail.To.Add(new MailAddress(to));
            myMail.Subject = subject;
            myMail.SubjectEncoding=System.Text.Encoding.UTF8;
            myMail.Body = body;
            myMail.BodyEncoding = System.Text.Encoding.UTF8;
            myMail.IsBodyHtml = true;
            SmtpClient smtp = new SmtpClient()
            {
                Host = smtpHost,
                Credentials = smtpCredential,
            };
            if (attachments != null)
            {
                foreach (var att in attachments)
                {
                    // Paths that do not exist are skipped without error.
                    if (File.Exists(att))
                    {
                        Attachment attch = new Attachment(att);
                        myMail.Attachments.Add(attch);
                    }
                }
            }
            smtp.SendCompleted += new SendCompletedEventHandler(MailSendComplete);            
            // Returns at once. The outcome, including any error or cancellation, arrives in the
            // AsyncCompletedEventArgs passed on to SendComplete.
            smtp.SendAsync(myMail, null);
        }

        static void MailSendComplete(object sender, AsyncCompletedEventArgs e)
        {
            if (myMail != null)
            {
                // Disposing releases the file handles opened for the attachments.
                foreach (var att in myMail.Attachments)
                {
                    att.Dispose();
                }
            }
            OnSendComplete(sender, e);
        }

        static void OnSendComplete(object sender, AsyncCompletedEventArgs e)
        {
            if (SendComplete != null)
            {
                SendComplete(sender, e);
            }
        }

    }
}
