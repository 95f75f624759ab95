/*
 * Checks, from outside, work the site does by itself: logging errors to ZL_Log, removing old log
 * rows, sending queued mail over SMTP and refusing visitors whose IP is listed. Each test prepares
 * a row, a listener or a config edit, triggers the site with an ordinary request, then reads the
 * database or the response. For mail, the test listens on loopback port 2525 and answers the
 * site's SMTP dialogue through ReceiveMail. Tests run one at a time, because they share the
 * database, the port and Site.config.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>What the application class starts: the error log, the log pruning, the mail queue, the IP block list.</summary>
    public class StartTests
    {
        [Fact]
        public void AnErrorIsLogged()
        {
            // A unique page that does not exist gives a 404 and a log row keyed by the full URL,
            // Site.Url plus the path.
            string page = "/" + Site.Unique("missing") + ".aspx";
            Assert.Equal(HttpStatusCode.NotFound, new Browser().Get(page).StatusCode);
            Assert.Equal("程序异常", Site.Scalar("SELECT Title FROM ZL_Log WHERE ScriptName=@s", "@s", Site.Url + page));
        }

        [Fact]
        public void OldLogsArePruned()
        {
            string title = Site.Unique("old");
            // Both rows share a title, one 40 days old and one 20 days old. Only one may remain,
            // so the cut-off lies between those ages.
            Site.Scalar("INSERT INTO ZL_Log (Category, Title, Priority, Timestamp) VALUES (1, @t, 1, NOW() - INTERVAL 40 DAY), (1, @t, 1, NOW() - INTERVAL 20 DAY)", "@t", title);
            new Browser().Get("/ManageSite/Login.aspx");
            Assert.Equal(1L, Site.Scalar("SELECT COUNT(*) FROM ZL_Log WHERE Title=@t", "@t", title));
        }

        [Fact]
        public void QueuedMailIsSentThroughTheConfiguredServer()
        {
            string subject = Site.Unique("mail");
            // The listener starts before the mail is queued, so the site's first SMTP connection
            // finds it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 2525);
            listener.Start();
            try
            {
                Site.Scalar("INSERT INTO ZL_MailQueue (MailTo, Subject, Body) VALUES ('member@example.com', @s, '<b>hi</b>')", "@s", subject);
                new Browser().Get("/ManageSite/Login.aspx");
                DateTime until = DateTime.Now.AddSeconds(30);
                string mail = "";
                // Sessions are taken until one carries this subject or 30 seconds pass, since
                // other queued mail may arrive first.
                while (!mail.Contains("Subject: " + subject) && DateTime.Now < until)
                {
                    Task<TcpClient> accept = listener.AcceptTcpClientAsync();
                    // The wait is bounded by the time left, so a missing connection fails the test
                    // instead of hanging it.
                    Assert.True(accept.Wait(until - DateTime.Now), "no SMTP connection");
                    mail = ReceiveMail(accept.Result);
                }
                Assert.Contains("RCPT TO:<member@example.com>", mail);
            }
            finally
            {
                // Stopping in finally frees port 2525 even when an assertion fails.
                listener.Stop();
            }
            // IsSend may be set after the SMTP session ends, so it is polled up to 20 times, 250
            // ms apart, about 5 seconds in all.
            for (int i = 0; i < 20 && Convert.ToInt32(Site.Scalar("SELECT IsSend FROM ZL_MailQueue WHERE Subject=@s", "@s", subject)) == 0; i++)
                Thread.Sleep(250);
            Assert.Equal(1, Convert.ToInt32(Site.Scalar("SELECT IsSend FROM ZL_MailQueue WHERE Subject=@s", "@s", subject)));
        }

        /// <summary>Answers one SMTP session as a mail server would and returns what the client sent.</summary>
        private static string ReceiveMail(TcpClient client)
        {
            StringBuilder received = new StringBuilder();
            using (client)
            using (NetworkStream stream = client.GetStream())
            using (StreamReader reader = new StreamReader(stream))
            using (StreamWriter writer = new StreamWriter(stream) { AutoFlush = true, NewLine = "\r\n" })
            {
                // Answers 250 to each command and 354 to DATA, sends no reply to body lines, and
                // answers 250 again on the lone '.' that ends the body. QUIT gets 221 and ends the
                // loop; a closed connection also ends it, when ReadLine returns null. Every line
                // the client sent is returned, commands and body alike.
                writer.WriteLine("220 localhost");
                bool data = false;
                for (string line = reader.ReadLine(); line != null; line = reader.ReadLine())
                {
                    received.AppendLine(line);
                    if (data)
                    {
                        if (line == ".") { data = false; writer.WriteLine("250 queued"); }
                    }
                    else if (line.StartsWith("DATA")) { data = true; writer.WriteLine("354 go on"); }
                    else if (line.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 ok");
                }
            }
            return received.ToString();
        }

        [Fact]
        public void BlockedIPIsRefused()
        {
            string config = Path.Combine(Site.Root, "Config", "Site.config");
            string original = File.ReadAllText(config);
            try
            {
                // Replace works only if the block list is empty in the file; otherwise the file is
                // written back unchanged and the 403 check fails. The sleep gives the site time to
                // see the change.
                File.WriteAllText(config, original.Replace("<LockIPBlack></LockIPBlack>", "<LockIPBlack>10.1.1.1,127.0.0.1</LockIPBlack>"));
                Thread.Sleep(1500);
                HttpResponseMessage response = new Browser().Get("/ManageSite/Login.aspx");
                Assert.Equal(HttpStatusCode.Forbidden, response.StatusCode);
                Assert.Contains("已被禁止访问本站", Browser.Text(response));
            }
            finally
            {
                // Restoring in finally keeps a failed assertion from leaving loopback blocked for
                // later tests. The sleep lets the site see the restored file before the final 200
                // check.
                File.WriteAllText(config, original);
                Thread.Sleep(1500);
            }
            Assert.Equal(HttpStatusCode.OK, new Browser().Get("/ManageSite/Login.aspx").StatusCode);
        }
    }
}
