using System.Configuration;
using System.Net.Mail;

namespace garsavan.Utility
{
    /// <summary>
    /// Sends mail through the SMTP server of the appSettings MailHost and MailPort, from MailFrom.
    /// </summary>
    public class DoMessage
    {
        public static bool SendMail(string body, string title, string toMail)
        {
            try
            {
                using (SmtpClient smtp = new SmtpClient(ConfigurationManager.AppSettings["MailHost"], int.Parse(ConfigurationManager.AppSettings["MailPort"])))
                {
                    smtp.Send(new MailMessage(ConfigurationManager.AppSettings["MailFrom"], toMail, title, body));
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
