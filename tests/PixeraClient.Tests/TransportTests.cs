using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using DalraNia.client;
using DalraNia.Helper;
using Xunit;

namespace PixeraClient.Tests
{
    public class TransportTests : StandIn
    {
        static ByteUtil Request(string method, string name = null)
        {
            var data = new ByteUtil();
            data.writeID(1);
            data.writeMethode(method);
            if (name != null)
            {
                data.writeParamsString("name", name);
                data.endparams();
            }
            return data;
        }

        [Fact]
        public void FramedTcpSendsAHandMadeCommandAndReadsItsResult()
        {
            var c = new PIXERA("127.0.0.1", server.Port);
            var data = Request("Pixera.Timelines.getTimelineFromName", "Show30");
            Assert.Equal(pixera.getTimelines()[1], c.Send(data).readLong());
            Assert.StartsWith("pxr1", c.sendString);
            Assert.Contains("\"Show30\"", c.sendString);
            Assert.StartsWith("pxr1", c.responseString);
            Assert.Contains("\"result\"", c.responseString);
            c.Disconnect();
            Assert.ThrowsAny<Exception>(() => c.Send(data));
        }

        [Fact]
        public void DelimitedTcpAnswersAReadableResult()
        {
            var c = new PIXERA("127.0.0.1", server.Port);
            Assert.Equal(262, c.SendDL(Request("Pixera.Utility.getApiRevision")).readInt());
            Assert.EndsWith("0xPX", c.sendString);
            c.Disconnect();
        }

        [Fact]
        public void HttpAnswersAReadableResult()
        {
            var c = new PIXERA("127.0.0.1", server.Port);
            Assert.Equal(new[] { "Screen 1", "Screen 2", "Dome" }, c.SendHTTP(Request("Pixera.Screens.getScreenNames")).readListString());
            c.Disconnect();
        }

        [Fact]
        public async Task FramedReplyWithoutPxr1GivesNull()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var answer = Task.Run(() =>
            {
                using var peer = listener.AcceptTcpClient();
                var s = peer.GetStream();
                s.ReadAtLeast(new byte[256], 1);
                s.Write(System.Text.Encoding.ASCII.GetBytes("nope\x02\0\0\0{}"));
            });
            var c = new PIXERA("127.0.0.1", port);
            Assert.Null(c.Send(Request("Pixera.Utility.getApiRevision")));
            await answer;
            c.Disconnect();
            listener.Stop();
        }
    }
}
