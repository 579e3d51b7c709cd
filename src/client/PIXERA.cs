/*
 * Sends JSON commands held in a ByteUtil to a server and returns the reply wrapped in a new
 * ByteUtil. The constructor opens one TcpClient, and every Send and SendDL call reuses that
 * connection. Send frames the request with a four-byte marker and a four-byte little-endian
 * length, then reads a reply framed the same way. SendDL ends the request with the text "0xPX" and
 * reads the reply until it finds the same text. SendHTTP posts to the same ip and port over HTTP
 * instead. Each call overwrites sendString and responseString.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Collections.Generic;
using DalraNia.Helper;
using System.IO;
using System.Linq;

namespace DalraNia.client
{
    /**
     * <summary>
     * Create Instance to a Pixera<br/>
     * Create Connection to a server
     * </summary>
     */
    public class PIXERA
    {
        /// <summary>
        /// ip and port are kept after connecting because SendHTTP builds its URL from them.
        /// </summary>
        private string ip;
        private TcpClient client;
        private int port;

        /// <summary>
        /// These hold text copies of the last request and reply, with NUL bytes in a header shown
        /// as the character '0'.
        /// </summary>
        public string sendString;
        public string responseString;

        /**
         * <param name="ip">IP-Address of the Receiving application/device.</param>
         * <param name="port">Port of the Receiving application/device.</param>
         * <summary>
         * Creates an instance of a Pixera server at IP and Port
         * </summary>
         */
        public PIXERA(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
            this.client = new TcpClient();
            this.client.NoDelay = true;
            // Connect runs in the constructor, so an unreachable host makes construction fail.
            this.client.Connect(ip, port);
            // The timeouts apply to stream reads and writes after connecting; a Read that waits
            // longer than 2000 ms throws instead of blocking.
            client.ReceiveTimeout = 2000; // in milliseconds
            client.SendTimeout = 1000;
        }
        /**
         * 
         * <param name="data">ByteUtil with content of JSON object and errors sent from the client.</param>
         * <returns>ByteUtil Result after a successfull JSON command.</returns>
         * <summary>
         * Sends a Command to the server.
         * </summary>
         */   
        public ByteUtil Send(ByteUtil data)
        {
            // The length is counted in UTF-8 bytes, not characters, so a character such as "é"
            // counts as 2.
            byte[] bytes = INT2LE(Encoding.UTF8.GetBytes(data.send_json.ToString()).Length);

            // The header is 8 bytes: the marker, then the payload length in little-endian order. A
            // 300-byte JSON body gives 2C 01 00 00.
            byte[] prefix = new byte[] {
                0x70, //p
                0x78, //x
                0x72, //r
                0x31, //1
                bytes[0], //i
                bytes[1], //n
                bytes[2], //t
                bytes[3] //d
            };
            NetworkStream nwStream = client.GetStream();
            byte[] bytesToSend = new byte[prefix.Length + Encoding.UTF8.GetBytes(data.send_json.ToString()).Length];
            prefix.CopyTo(bytesToSend, 0);
            Encoding.UTF8.GetBytes(data.send_json.ToString()).CopyTo(bytesToSend, prefix.Length);

            Console.WriteLine("Request: " + data.send_json.ToString());

            sendString = Encoding.UTF8.GetString(prefix).Replace("\0", "0") + data.send_json.ToString();

            nwStream.Write(bytesToSend, 0, bytesToSend.Length);
            nwStream.Flush();
            byte[] rply = new byte[prefix.Length];
            // Read may return fewer bytes than asked for, so this loops until all 8 header bytes
            // arrive. If the stream ends early, the unread bytes stay zero and the marker check
            // below fails.
            for (int got = 0, n; got < rply.Length; got += n)
            {
                n = nwStream.Read(rply, got, rply.Length - got);
                if (n <= 0) break;
            }

            // A reply that does not begin with the same marker returns null rather than throwing.
            if (rply[0] != prefix[0] || rply[1] != prefix[1] || rply[2] != prefix[2] || rply[3] != prefix[3])
            {
                return null;
            }

            byte[] rplySizeByte = new byte[4];
            rplySizeByte[0] = rply[4];
            rplySizeByte[1] = rply[5];
            rplySizeByte[2] = rply[6];
            rplySizeByte[3] = rply[7];

            // BitConverter reads in the machine's byte order, which matches INT2LE on
            // little-endian machines.
            long rplyLength = BitConverter.ToInt32(rplySizeByte, 0);

            // A length with its top bit set reads as negative and gives null.
            if (rplyLength < 0)
            {
                return null;
            }

            byte[] rplyBytes;
            using (MemoryStream rplyStream = new MemoryStream())
            {
                byte[] chunk = new byte[8192];
                long remaining = rplyLength;
                // The body is read in chunks of at most 8192 bytes until the announced length is
                // reached. If the connection closes first, the shorter data read so far is
                // returned.
                while (remaining > 0)
                {
                    int n = nwStream.Read(chunk, 0, (int)Math.Min(chunk.Length, remaining));
                    if (n <= 0) break;
                    rplyStream.Write(chunk, 0, n);
                    remaining -= n;
                }
                rplyBytes = rplyStream.ToArray();
            }

            Console.WriteLine("Response: " + Encoding.UTF8.GetString(rplyBytes));

            responseString = Encoding.UTF8.GetString(rply).Replace("\0", "0") + Encoding.UTF8.GetString(rplyBytes);

            return new ByteUtil(rplyBytes);

        }

        public ByteUtil SendDL(ByteUtil data)
        {
            NetworkStream nwStream = client.GetStream();
            // The four extra bytes hold the ASCII terminator "0xPX".
            byte[] bytesToSend = new byte[Encoding.UTF8.GetBytes(data.send_json.ToString()).Length + 4];
            Encoding.UTF8.GetBytes(data.send_json.ToString() + "0xPX").CopyTo(bytesToSend, 0);

            Console.WriteLine("Request: " + data.send_json.ToString());

            sendString = data.send_json.ToString() + "0xPX";

            nwStream.Write(bytesToSend, 0, bytesToSend.Length);
            nwStream.Flush();

            // The reply is read one byte at a time into a buffer that doubles in size when one
            // slot is left, so 2048 becomes 4096. Reading stops once the last four bytes are 0x30
            // 0x78 0x50 0x58, which is "0xPX", or when the stream ends.
            byte[] reply = new byte[2048];
            for (int i = 0; i < reply.Length; i++)
            {
                if (i == reply.Length - 1) Array.Resize(ref reply, reply.Length * 2);
                if (nwStream.Read(reply, i, 1) <= 0) break;
                if (i < 3) continue;
                if (reply[i - 3] == 0x30 && reply[i - 2] == 0x78 && reply[i - 1] == 0x50 && reply[i] == 0x58)
                    break;
            }
            Console.WriteLine("Response: " + Encoding.UTF8.GetString(reply));
            responseString = Encoding.UTF8.GetString(reply);
            // Only the text before the first "0xPX" is returned. Unfilled zero bytes in the buffer
            // still show up in responseString.
            return new ByteUtil(Encoding.UTF8.GetBytes(responseString.Split(new[] { "0xPX" }, StringSplitOptions.None)[0]));

        }


        public ByteUtil SendHTTP(ByteUtil data)
        {
            string jsonResult = null;

            HttpWebRequest req = null;
            HttpWebResponse res = null;

            // This request opens its own HTTP connection and does not use the TcpClient.
            req = (HttpWebRequest) WebRequest.Create("http://" + ip + ":" + port + "/api_test.html");
            byte[] postByte = Encoding.UTF8.GetBytes(data.send_json.ToString());
            req.Method = "POST";
            req.ContentLength = postByte.Length;
            req.ContentType = "text/xml; encoding='utf-8'";

            using (Stream postStream = req.GetRequestStream())
            {
                // and write
                postStream.Write(postByte, 0, postByte.Length);
                postStream.Close();
            }

            sendString = req.Method + " http://" + ip + ":" + port + "/api_test.html" + Environment.NewLine + req.Headers.ToString() + data.send_json.ToString();

            res = (HttpWebResponse)req.GetResponse();
            // The body is read only when the status is OK.
            if (res.StatusCode == HttpStatusCode.OK)
            {
                using (Stream responseStream = res.GetResponseStream())
                {
                    using (StreamReader reader = new StreamReader(responseStream))
                    {
                        jsonResult = reader.ReadToEnd();
                    }
                }
            }
            responseString = Environment.NewLine + res.Headers?.ToString() + jsonResult;
            res.Close();

            return new ByteUtil(Encoding.UTF8.GetBytes(jsonResult));

        }


        /**
         * <summary>
         * Disconnect from the server
         * </summary>
         */
        public void Disconnect()
        {
            // A second call finds client null and does nothing.
            if (client != null)
            {
                client.Close();
                client.Dispose();
            }
            client = null;
        }
        /**
         * <param name="data">Input int value</param>
         * <returns>Base Array out of a int value</returns>
         * <summary>
         * Returns Base Array out of a int value
         * </summary>
         */
        private byte[] INT2LE(int data)
        {
            // The value is split lowest byte first, so 300 gives 2C 01 00 00.
            byte[] bytes = new byte[4];
            bytes[0] = (byte)data;
            bytes[1] = (byte)((data >> 8) & 0xFF);
            bytes[2] = (byte)((data >> 16) & 0xFF);
            bytes[3] = (byte)((data >> 24) & 0xFF);
            return bytes;
        }
    }

    /**
     * <summary>
     * Object for send and receive a TCP Packet
     * </summary>
     */
    public class TcpPacket
    {
        /// <summary>
        /// TcpPacket only pairs a client with a byte array.
        /// </summary>
        public TcpClient client { get; private set; }
        public byte[] RawData { get; set; }

        /**
         * <param name="c">service if the TCP paket.</param>
         * <param name="data">Byte array with TCP packet content.</param>
         * <summary>
         * Set TCP packet info
         * </summary>
         */
        public TcpPacket(TcpClient c, byte[] data)
        {
            this.client = c;
            RawData = data;
        }
    }
}
