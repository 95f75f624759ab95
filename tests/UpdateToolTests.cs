using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Stubs;
using UpdateTool;
using Xunit;

namespace EvreTix.Tests
{
    /// <summary>The update tool's run, through the form's own code (made without a window: no display needed).</summary>
    public class UpdateToolTests
    {
        private static UPfrom Form()
        {
            return (UPfrom)FormatterServices.GetUninitializedObject(typeof(UPfrom));
        }

        [Fact]
        public void EveryDescriptionIsSentAndTheRepeatedColumnsAreRefused()
        {
            SqlServerStandIn server = new SqlServerStandIn(0);
            server.Start();
            try
            {
                string result = Form().Run("Data Source=127.0.0.1," + server.Port + ";User ID=sa;Password=sa;Pooling=false;Connect Timeout=5");
                Assert.Equal("完成：写入 986 条，拒绝 2 条", result);
                Assert.Equal(986, server.Descriptions.Count);
                Assert.Equal("摊位LOGO", server.Descriptions["dbo.ZL_Dbooth.DboothLogo"]);
                Assert.Equal("是否活动", server.Descriptions["dbo.ZL_AdZone.Active"]);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void NoServerIsReportedWithoutHanging()
        {
            // Binding to port 0 makes the OS pick a free port, and stopping at once leaves nothing
            // on it. The connection then fails, and Connect Timeout=5 bounds how long Run can
            // wait.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.StartsWith("连接数据库失败：", Form().Run("Data Source=127.0.0.1," + port + ";User ID=sa;Password=sa;Connect Timeout=5"));
        }
    }
}
