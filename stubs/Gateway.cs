// Stand-in for the payment gateways that the game recharge pages call server to server: the Alipay notify check
// (ReturnZfb), the 15173 and 51 card gateways (Pay15173, Pay51) and the com.ralvatec command endpoints (SZX card
// payments, Epos, BuyDiffluence). It is not a gateway and pays nothing: every request is refused (notify "false",
// card refused) unless the program hosting it has called Gateway.Answer for a value that the request carries (an
// order number, a notify_id); only the tests do that. The site reaches it through the appSettings in web.config.
// Alone:  mcs -out:gateway.exe stubs/Gateway.cs && mono gateway.exe [port]   (port: argument, env GATEWAY_PORT, else 9210)
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace EvreTix.Stubs
{
    public static class Gateway
    {
        private static readonly ConcurrentDictionary<string, string> answers = new ConcurrentDictionary<string, string>();
        private static HttpListener listener;

        /// <summary>From now on, a request that carries this value (in its query or form) gets this reply.</summary>
        public static void Answer(string value, string reply)
        {
            answers[value] = reply;
        }

        public static void Start(int port)
        {
            if (listener != null)
                return;
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GATEWAY_PORT") ?? "9210");
            Start(port);
            Console.WriteLine("Stand-in gateway on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        private static void Serve()
        {
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath;
                string request = context.Request.Url.Query.TrimStart('?') + "&" + new StreamReader(context.Request.InputStream).ReadToEnd();
                string reply = Refusal(path, request);
                foreach (string pair in request.Split('&'))
                {
                    string answer;
                    int eq = pair.IndexOf('=');
                    if (eq > 0 && answers.TryGetValue(Uri.UnescapeDataString(pair.Substring(eq + 1).Replace('+', ' ')), out answer))
                    {
                        reply = answer;
                        break;
                    }
                }
                bool sdk = !path.EndsWith(".do") && !path.EndsWith(".aspx") && !path.EndsWith(".asp");
                byte[] bytes = Encoding.GetEncoding(sdk ? "gb2312" : "utf-8").GetBytes(reply);
                context.Response.ContentType = "text/plain; charset=" + (sdk ? "gb2312" : "utf-8");
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>What each gateway answers to a payment it does not know.</summary>
        private static string Refusal(string path, string request)
        {
            if (path.EndsWith("/notify_query.do"))
                return "false";
            if (path.EndsWith("/Pay_digate.aspx"))
                return "ERROR:卡号或密码错误";
            if (path.EndsWith("/zfgateway.asp"))
                return "<result><items><item name=\"sdcustomno\" value=\"" + Field(request, "sdcustomno") + "\" /><item name=\"state\" value=\"0\" />"
                    + "<item name=\"message\" value=\"卡号或密码错误\" /><item name=\"sign\" value=\"\" /></items></result>";
            return "r0_Cmd=" + Field(request, "p0_Cmd") + "\nr1_Code=-1\nr6_Order=" + Field(request, "p2_Order") + "\nrq_ReturnMsg=支付被拒绝\n";
        }

        private static string Field(string request, string name)
        {
            foreach (string pair in request.Split('&'))
            {
                if (pair.StartsWith(name + "="))
                    return Uri.UnescapeDataString(pair.Substring(name.Length + 1).Replace('+', ' '));
            }
            return "";
        }
    }
}
