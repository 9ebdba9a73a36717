using System.IO;
using System.Xml.Serialization;

namespace Quanerel.MSG.Common
{
    /// <summary>
    /// XML序列化到文件/从文件反序列化
    /// </summary>
    public static class XmlUtils
    {
        public static void Serializer(object obj, string path)
        {
            using (var stream = new FileStream(path, FileMode.Create))
            {
                new XmlSerializer(obj.GetType()).Serialize(stream, obj);
            }
        }

        public static T Deserializer<T>(string path)
        {
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }
    }
}
