/*
 * Sends JSON requests to the platform over HTTP and decodes the shared ResultEntity reply. Call
 * posts synchronously with a five-second limit on both the request and the reading of the reply.
 * Get also turns a refusal into an exception and converts Message to the requested type. Timeouts
 * and HTTP error statuses surface as WebException from GetResponse.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 平台的HTTP+JSON调用：POST {ServerArea}api/{name}，请求体为JSON对象，
    /// 应答为{resultBool, resultError, Message}。平台不可达时抛出WebException。
    /// </summary>
    public static class PlatformClient
    {
        /// <summary>
        /// Null unless set; while null, the getter reads the ServerArea setting on every access.
        /// </summary>
        private static string baseAddress;

        /// <summary>
        /// 超时(毫秒)
        /// </summary>
        public const int Timeout = 5000;

        /// <summary>
        /// 平台地址：默认为appSettings的ServerArea，测试时可改写
        /// </summary>
        public static string BaseAddress
        {
            get { return baseAddress ?? ConfigurationManager.AppSettings["ServerArea"]; }
            set { baseAddress = value; }
        }

        public static ResultEntity Call(string name, object data)
        {
            return Call(BaseAddress, name, data);
        }

        public static ResultEntity Call(string serverArea, string name, object data)
        {
            // Trailing slashes are removed first, so a base address with or without a final /
            // gives the same request address.
            var request = (HttpWebRequest)WebRequest.Create(serverArea.TrimEnd('/') + "/api/" + name);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            request.Timeout = Timeout;
            request.ReadWriteTimeout = Timeout;
            // A null payload is sent as {} so the body is always a JSON object.
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(data ?? new object()));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (var response = request.GetResponse())
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The whole reply is read as UTF-8 and deserialized; an empty body gives a null
                // ResultEntity.
                return JsonConvert.DeserializeObject<ResultEntity>(reader.ReadToEnd());
            }
        }

        /// <summary>
        /// 调用并取Message；平台拒绝时抛出异常(resultError)
        /// </summary>
        public static T Get<T>(string name, object data)
        {
            ResultEntity re = Call(name, data);
            if (!re.resultBool)
            {
                throw new InvalidOperationException(re.resultError);
            }
            // The cast assumes Message was deserialized into a JToken; a null Message gives
            // default(T), which is null for JArray or JObject.
            return re.Message == null ? default(T) : ((JToken)re.Message).ToObject<T>();
        }
    }
}
