using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace Quanerel.MSG.Common.Data
{
    /// <summary>
    /// 本地键值存储(工作目录下Cache/LocalData.json)，程序重启后仍保留
    /// </summary>
    public static class LocalDataStory
    {
        private static readonly object locker = new object();

        private static string FilePath
        {
            get { return Path.Combine(Environment.CurrentDirectory, "Cache", "LocalData.json"); }
        }

        /// <summary>
        /// 取值；不存在时为null
        /// </summary>
        public static object Select(string key)
        {
            lock (locker)
            {
                string value;
                return Load().TryGetValue(key, out value) ? value : null;
            }
        }

        public static void Insert(string key, object value)
        {
            lock (locker)
            {
                var data = Load();
                data[key] = Convert.ToString(value);
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                File.WriteAllText(FilePath, JsonConvert.SerializeObject(data));
            }
        }

        private static Dictionary<string, string> Load()
        {
            if (!File.Exists(FilePath)) return new Dictionary<string, string>();
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(FilePath))
                ?? new Dictionary<string, string>();
        }
    }
}
