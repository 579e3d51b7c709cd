/*
 * Exercises the three ways PIXERA sends a request: Send over framed TCP, SendDL over delimited
 * TCP, and SendHTTP. Each is tried against the server from StandIn, and Send is also tried against
 * a one-shot listener that writes canned bytes. Request builds each message with id 1 and a method
 * name, adding a name parameter only when one is given. The canned replies check how Send handles
 * a header split across reads, a body that is not JSON, and an unknown prefix.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using DalraNia.client;
using DalraNia.Helper;
using Newtonsoft.Json;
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
            // Both the sent and the received frame start with "pxr1".
            Assert.StartsWith("pxr1", c.sendString);
            Assert.Contains("\"Show30\"", c.sendString);
            Assert.StartsWith("pxr1", c.responseString);
            Assert.Contains("\"result\"", c.responseString);
            c.Disconnect();
            // Once disconnected, sending the same request throws.
            Assert.ThrowsAny<Exception>(() => c.Send(data));
        }

        [Fact]
        public void DelimitedTcpAnswersAReadableResult()
        {
            var c = new PIXERA("127.0.0.1", server.Port);
            var text = new string('x', 3000);
            var data = new ByteUtil();
            data.writeID(3);
            data.writeMethode("Pixera.Utility.outputDebug");
            data.writeParamsString("message", text);
            data.endparams();
            // outputDebug echoes the 3000-character message back whole.
            Assert.Equal(text, c.SendDL(data).readString());
            Assert.Equal(262, c.SendDL(Request("Pixera.Utility.getApiRevision")).readInt());
            // Delimited requests end with "0xPX".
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

        // a peer on a free loopback port that answers one request with these pieces, a moment apart
        static (int port, Task done) Peer(params string[] pieces)
        {
            // Port 0 lets the OS pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var done = Task.Run(() =>
            {
                using var peer = listener.AcceptTcpClient();
                var s = peer.GetStream();
                // The peer waits for at least one byte of the request before answering, so the
                // client always writes first.
                s.ReadAtLeast(new byte[256], 1);
                foreach (var piece in pieces)
                {
                    s.Write(Encoding.ASCII.GetBytes(piece));
                    // The 200 ms pause between writes makes each piece likely to arrive in a
                    // separate read.
                    Thread.Sleep(200);
                }
                listener.Stop();
            });
            return (((IPEndPoint)listener.LocalEndpoint).Port, done);
        }

        [Fact]
        public async Task FramedReplyIsReadWholeOrFailsPlainly()
        {
            // In each frame, the four bytes after the prefix give the body length: 12 for
            // {"result":7} and 8 for "not json". With the prefix "nope", Send returns null instead
            // of a result.
            var cases = new (string[] pieces, Action<PIXERA> check)[]
            {
                // a header split across segments is still read whole
                (new[] { "px", "r1\x0c\0\0\0{\"result\":7}" }, c => Assert.Equal(7, c.Send(Request("Pixera.Utility.getApiRevision")).readInt())),
                // a reply that is not JSON fails with the parser's error
                (new[] { "pxr1\x08\0\0\0not json" }, c => Assert.Throws<JsonReaderException>(() => c.Send(Request("Pixera.Utility.getApiRevision")).readInt())),
                (new[] { "nope\x02\0\0\0{}" }, c => Assert.Null(c.Send(Request("Pixera.Utility.getApiRevision")))),
            };
            foreach (var (pieces, check) in cases)
            {
                var (port, done) = Peer(pieces);
                var c = new PIXERA("127.0.0.1", port);
                check(c);
                // Awaiting the peer before disconnecting ensures it has written every piece and
                // stopped listening before the next case starts.
                await done;
                c.Disconnect();
            }
        }
    }
}
