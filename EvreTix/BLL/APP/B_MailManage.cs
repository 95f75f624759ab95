/*
 * Runs a background loop that sends unsent rows of ZL_MailQueue through the SMTP settings in
 * SiteConfig.MailConfig and marks each row as sent once its mail has gone out. It also deletes old
 * ZL_Log entries on request. CreateCollectionProc starts at most one live thread per instance and
 * publishes the instance in application state. Each pass reads the pending rows in ID order, sends
 * them over one SmtpClient, and then sleeps five seconds.
 */
using System;
using System.Data;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Web;
using EvreTix.Components;
using EvreTix.SQLDAL;

namespace EvreTix.BLL.APP
{
    /// <summary>
    /// 邮件队列：后台线程把 ZL_MailQueue 中未发的邮件经网站配置的SMTP服务器发出。
    /// </summary>
    public class B_MailManage
    {
        /// <summary>两次查看队列之间的间隔</summary>
        private const int Interval = 5000;

        public Thread CreateThread { get; private set; }

        /// <summary>启动发送线程，并把本队列存入 Application["MailSends"]</summary>
        public void CreateCollectionProc()
        {
            // A new thread is started only when none exists or the previous one has ended, so
            // repeated calls do not run two loops for one instance.
            if (CreateThread == null || !CreateThread.IsAlive)
            {
                CreateThread = new Thread(Run);
                CreateThread.Name = "MailSends";
                // As a background thread it does not keep the process alive on shutdown.
                CreateThread.IsBackground = true;
                CreateThread.Start();
            }
            if (HttpContext.Current != null)
                HttpContext.Current.Application["MailSends"] = this;
        }

        /// <summary>删除超过保留天数的日志</summary>
        public void RunDELlog()
        {
            // With LogKeepDays at 30, every entry whose Timestamp is earlier than now minus 30
            // days is deleted.
            SqlHelper.ExecuteSql("DELETE FROM ZL_Log WHERE Timestamp < @Before", SqlHelper.Param("@Before", DateTime.Now.AddDays(-SiteConfig.SiteOption.LogKeepDays)));
        }

        private void Run()
        {
            while (true)
            {
                try
                {
                    // An exception ends the rest of the current pass. Rows already marked stay
                    // sent, and unmarked rows are picked up again on the next pass. A mail whose
                    // send succeeded but whose update failed is therefore sent again.
                    SendQueue();
                }
                catch (Exception)
                {
                    // 数据库或SMTP服务器暂不可用：下一轮再试
                }
                Thread.Sleep(Interval);
            }
        }

        private void SendQueue()
        {
            MailConfig config = SiteConfig.MailConfig;
            DataTable queue = SqlHelper.ExecuteTable("SELECT * FROM ZL_MailQueue WHERE IsSend=0 ORDER BY ID");
            if (queue.Rows.Count == 0)
                return;
            using (SmtpClient client = new SmtpClient(config.MailServer, config.Port))
            {
                // Credentials are set only when a user name is configured; otherwise the client
                // connects without them.
                if (!string.IsNullOrEmpty(config.MailServerUserName))
                    client.Credentials = new NetworkCredential(config.MailServerUserName, config.MailServerPassWord);
                foreach (DataRow row in queue.Rows)
                {
                    using (MailMessage message = new MailMessage(config.MailFrom, row["MailTo"].ToString(), row["Subject"].ToString(), row["Body"].ToString()))
                    {
                        message.IsBodyHtml = true;
                        client.Send(message);
                    }
                    // The row is marked only after Send returns without throwing.
                    SqlHelper.ExecuteSql("UPDATE ZL_MailQueue SET IsSend=1, SendTime=NOW() WHERE ID=@ID", SqlHelper.Param("@ID", row["ID"]));
                }
            }
        }
    }
}
