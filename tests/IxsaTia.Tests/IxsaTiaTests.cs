using System.IO;
using System.Threading;
using System.Threading.Tasks;
using IxsaTia;
using IxsaTia.Seltalor3;
using Xunit;

namespace IxsaTia.Tests
{
    public class IxsaTiaTests
    {
        static string Ask(bool devices)
        {
            string reply = null;
            var client = new PipeClient();
            client.OnLog += text => reply = text;
            if (devices)
                client.RequestDevicesStatus();
            else
                client.RequestService();
            return reply;
        }

        [Fact]
        public void ServiceAnswersStatusAndDevices_AndZeroWhenNoneListens()
        {
            Assert.Equal("0", Ask(false));

            var list = Path.GetTempFileName();
            File.WriteAllLines(list, new[] { "1,ZK0001,127.0.0.1,2026-12-13 09:00:00", "0,ZK0002,localhost,2026-12-13 08:30:00" });
            using (var stop = new CancellationTokenSource())
            {
                var server = Task.Run(() => ZKPushService.Program.Serve(list, stop.Token));
                Assert.Equal("1", Ask(false));
                var infos = ZKDeviceInfo.Initialise(1, Ask(true).Split('\n'));
                stop.Cancel();
                server.Wait();

                Assert.Equal(new[] { "ZK0001", "ZK0002" }, infos.Keys);
                Assert.True(infos["ZK0001"].Connected);
                Assert.Equal("127.0.0.1", infos["ZK0001"].IpAddress);
                Assert.Equal("2026-12-13 09:00:00", infos["ZK0001"].DateTime);
                Assert.False(infos["ZK0002"].Connected);
            }
        }

        [Fact]
        public void DeviceLinesThatDoNotParseAreSkipped()
        {
            var infos = ZKDeviceInfo.Initialise(1, new[] { "1", "1,A,127.0.0.1\r", "1, ,127.0.0.1,t", "x,B,127.0.0.1,t1\r", "", "1,B,127.0.0.1,t2", "1,C,1,2,t" });
            Assert.Equal(new[] { "B" }, infos.Keys);
            Assert.Equal("t2", infos["B"].DateTime);
            Assert.Null(ZKDeviceInfo.Initialise(1, new[] { "0" }));
            Assert.Null(ZKDeviceInfo.Initialise(0, new[] { "1,A,127.0.0.1" }));
        }

        [Fact]
        public void PingAnswersForThisMachineOnly()
        {
            Assert.True(Tools.Seltalor3_VisitorPing("127.0.0.1"));
            Assert.False(Tools.Seltalor3_VisitorPing("192.0.2.1"));
        }
    }
}
