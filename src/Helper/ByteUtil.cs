/*
 * Builds outgoing JSON-RPC 2.0 request objects and reads the "result" member out of parsed
 * replies, plus big-endian integer readers for raw byte arrays. A request is built on a ByteUtil
 * made with the empty constructor: call writeID and writeMethode, then any writeParams* calls,
 * then endparams, and the finished object is in send_json. A reply is handled by a separate
 * ByteUtil made from the received bytes, and its read* methods each cast json["result"] to the
 * type the caller expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DalraNia.Helper
{
    public class ByteUtil
    {
        private List<byte> list_bytes;
        private JObject json;
        /// <summary>
        /// The request being built, starting as {"jsonrpc":"2.0"}; id, method and params appear in
        /// the order their writers are called.
        /// </summary>
        public JObject send_json;
        /// <summary>
        /// Collects parameters until endparams attaches it to send_json under "params".
        /// </summary>
        private JObject params_json;

        public ByteUtil()
        {
            list_bytes = new List<byte>();
            send_json = new JObject(new JProperty("jsonrpc", "2.0"));
            params_json = new JObject();
        }
        /// <summary>
        /// Reply-side constructor: it sets only json, leaving list_bytes, send_json and params_json
        /// null, so an instance built this way supports only the read* methods.
        /// </summary>
        public ByteUtil(byte[] data)
        {
            try
            {
                // The bytes are decoded as UTF-8 before parsing; malformed text is logged and the
                // exception is rethrown to the caller.
                json = JObject.Parse(Encoding.UTF8.GetString(data));
            }
            catch
            {
                Console.WriteLine("Error read Parse Json");
                throw;
            }
        }

        public void CopyTo(byte[] bytes, int offset)
        {
            list_bytes.CopyTo(bytes, offset);
        }
        public int Length
        {
            // Counts characters of the default (indented) serialization of send_json, not UTF-8
            // bytes.
            get { return send_json.ToString().Length; }
        }

        public void writeID(int value)
        {
            // JObject.Add throws if the key already exists, so each of writeID, writeMethode and
            // endparams can run only once per instance.
            send_json.Add("id", value);
        }
        public void writeMethode(string value)
        {
            send_json.Add("method", value);
        }
        public void writeParamsJson(Newtonsoft.Json.Linq.JObject json)
        {
            // Replaces the collected parameters, discarding earlier writeParams* calls; later ones
            // add to the passed object itself.
            params_json = json;
        }
        public void writeParamsString(string key, string value)
        {
            params_json.Add(new JProperty(key, value));
        }
        public void writeParamsInt(string key, int value)
        {
            params_json.Add(new JProperty(key, value));
        }
        public void writeParamsLong(string key, long value)
        {
            params_json.Add(new JProperty(key, value));
        }
        public void writeParamsDouble(string key, double value)
        {
            params_json.Add(new JProperty(key, value));
        }
        public void writeParamsListDouble(string key, List<double> value)
        {
            params_json.Add(new JProperty(key, value));
        }
        public void writeParamsBoolean(string key, bool value)
        {
            params_json.Add(new JProperty(key, value));
        }
        public void endparams()
        {
            // Call this after the last parameter write; requests without parameters skip it and
            // carry no "params" key.
            send_json.Add("params", params_json);
        }

        public bool readBool()
        {
            // The reply must hold a "result" convertible to the requested type, or the cast
            // throws.
            return (bool)json["result"];
        }
        public int readInt()
        {
            return (int)json["result"];
        }
        public long readLong()
        {
            return (long)json["result"];
        }
        public List<string> readListString()
        {
            List<string> list = new List<string>();
            // Enumerates the children of the "result" array; every element is then cast
            // individually, so one element of the wrong type fails the whole read.
            List<JToken> jTokens = json["result"].ToList();
            for (int i = 0; i < jTokens.Count; i++)
            {
                list.Add((string)jTokens[i]);
            }
            return list;
        }
        public List<long> readListLong()
        {
            List<long> list = new List<long>();
            List<JToken> jTokens = json["result"].ToList();
            for (int i = 0; i < jTokens.Count; i++)
            {
                list.Add((long) jTokens[i]);
            }
            return list;
        }
        public double readDouble()
        {
            return (double)json["result"];
        }
        public string readString()
        {
            return (string)json["result"];
        }
        public JObject readJson()
        {
            return (JObject)json["result"];
        }
        public List<JObject> readJsonList()
        {
            List<JObject> list = new List<JObject>();
            List<JToken> jTokens = json["result"].ToList();
            for (int i = 0; i < jTokens.Count; i++)
            {
                list.Add((JObject)jTokens[i]);
            }
            return list;
        }

    }

    public static class PixeraUtil
    {
        /// <summary>
        /// Reads 8 bytes at offset as big-endian; on little-endian hosts they are reversed before
        /// BitConverter, e.g. 00 00 00 00 00 00 01 02 gives 258. Array.Copy throws if fewer than 8
        /// bytes remain after offset.
        /// </summary>
        public static long GetInt64(this byte[] bytes, int offset = 0)
        {
            byte[] data = new byte[8];
            Array.Copy(bytes, offset, data, 0, 8);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
            return BitConverter.ToInt64(data, 0);
        }
        public static int GetInt32(this byte[] bytes, int offset = 0)
        {
            byte[] data = new byte[4];
            Array.Copy(bytes, offset, data, 0, 4);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
            return BitConverter.ToInt32(data, 0);
        }
        public static Int16 GetInt16(this byte[] bytes, int offset = 0)
        {
            byte[] data = new byte[2];
            Array.Copy(bytes, offset, data, 0, 2);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
            return BitConverter.ToInt16(data, 0);
        }
    }
}
