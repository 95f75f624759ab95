/*
 * SMTP settings from the site configuration; Port stays 25 when the file omits it.
 */
namespace EvreTix.Components
{
    /// <summary>发送邮件队列所用的SMTP服务器</summary>
    public class MailConfig
    {
        public string MailServer = "";
        public int Port = 25;
        public string MailServerUserName = "";
        public string MailServerPassWord = "";
        public string MailFrom = "";
    }
}
