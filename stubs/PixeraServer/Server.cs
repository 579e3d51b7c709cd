// Stand-in for the PIXERA server, used to run and test this library here: it is not PIXERA.
// Listens on 127.0.0.1 only and answers the three ways the library sends a request:
// "pxr1" + 4-byte little-endian length + JSON, JSON + "0xPX", and HTTP POST /api_test.html.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PixeraServer
{
    public class Server
    {
        readonly TcpListener listener;
        readonly Model model;
        readonly TaskCompletionSource stopped = new TaskCompletionSource();

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /** <summary>Starts a stand-in on 127.0.0.1:port (0: a free port) with the show in projectFile.</summary> */
        public Server(int port, string projectFile)
        {
            model = new Model(projectFile);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            var server = new Server(args.Length > 0 ? int.Parse(args[0]) : 1400, args.Length > 1 ? args[1] : "stubs/PixeraServer/project.json");
            Console.WriteLine("PIXERA stand-in listening on 127.0.0.1:" + server.Port);
            server.stopped.Task.Wait();
        }

        public void Stop()
        {
            listener.Stop();
            stopped.TrySetResult();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (InvalidOperationException) { }
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (var s = client.GetStream())
            {
                try
                {
                    for (var head = Read(s, 4); head != null; head = Read(s, 4))
                    {
                        var tag = Encoding.ASCII.GetString(head);
                        if (tag == "pxr1")
                        {
                            var reply = Answer(Read(s, BitConverter.ToInt32(Read(s, 4), 0)));
                            s.Write(head.Concat(BitConverter.GetBytes(reply.Length)).Concat(reply).ToArray());
                        }
                        else if (tag == "POST")
                        {
                            var header = Encoding.ASCII.GetString(ReadUntil(s, "\r\n\r\n", head));
                            if (Regex.IsMatch(header, @"^Expect:\s*100-continue", RegexOptions.IgnoreCase | RegexOptions.Multiline))
                                s.Write(Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
                            var length = Regex.Match(header, @"^Content-Length:\s*(\d+)", RegexOptions.IgnoreCase | RegexOptions.Multiline).Groups[1].Value;
                            var reply = Answer(Read(s, int.Parse(length)));
                            var status = "HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n";
                            s.Write(Encoding.ASCII.GetBytes(status).Concat(reply).ToArray());
                            break;
                        }
                        else
                            s.Write(Answer(ReadUntil(s, "0xPX", head)).Concat(Encoding.ASCII.GetBytes("0xPX")).ToArray());
                        if (model.Closed) break;
                    }
                }
                catch (IOException) { }
            }
        }

        byte[] Answer(byte[] body)
        {
            var request = JObject.Parse(Encoding.UTF8.GetString(body));
            Console.WriteLine("PIXERA stand-in answers " + request["method"]);
            var reply = Encoding.UTF8.GetBytes(model.Call(request).ToString(Formatting.None));
            if (model.Closed) Stop(); // closeApp: no new connections; this one still gets its reply
            return reply;
        }

        // exactly n bytes, or null where the connection closes first
        static byte[] Read(Stream s, int n)
        {
            var bytes = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = s.Read(bytes, got, n - got)) <= 0) return null;
            return bytes;
        }

        // the bytes up to the delimiter, which is read and left out
        static byte[] ReadUntil(Stream s, string delimiter, byte[] start)
        {
            var bytes = new List<byte>(start);
            var end = Encoding.ASCII.GetBytes(delimiter);
            while (bytes.Count < end.Length || !bytes.Skip(bytes.Count - end.Length).SequenceEqual(end))
            {
                var b = s.ReadByte();
                if (b < 0) throw new IOException("connection closed");
                bytes.Add((byte)b);
            }
            return bytes.Take(bytes.Count - end.Length).ToArray();
        }
    }
}
