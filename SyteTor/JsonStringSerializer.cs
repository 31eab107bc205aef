/*
 * Converts objects to and from bytes with protobuf-net, and to and from JSON text with
 * Newtonsoft.Json. The two byte-array readers return null when decoding fails. The serializers and
 * json2 let exceptions pass to the caller.
 */
using System;
using System.IO;

namespace SyteTor
{
    public class JsonStringSerializer
    {
        public T Deserialize<T>(byte[] bufor) where T : class
        {
            try
            {
                return ProtoBuf.Serializer.Deserialize<T>(new MemoryStream(bufor));
            }
            catch (Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// The bytes are decoded as UTF-8 before parsing, so JSON in any other encoding fails and
        /// returns null.
        /// </summary>
        public T JsonDeserialize<T>(byte[] bufor) where T : class
        {
            try
            {
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(System.Text.Encoding.UTF8.GetString(bufor));
            }
            catch
            {
                return null;
            }
        }

        public string JsonSerializerStr<T>(T t)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(t);
        }

        /// <summary>
        /// T must be a type protobuf-net can serialize, or this call throws.
        /// </summary>
        public byte[] Serialize<T>(T t)
        {
            var st = new MemoryStream();
            ProtoBuf.Serializer.Serialize(st, t);
            return st.ToArray();
        }
    }

    public class json2
    {
        public string Serialize<T>(T t) where T : class
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(t);
        }

        public T Deserialize<T>(string s) where T : class
        {
            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(s);
        }
    }
}
