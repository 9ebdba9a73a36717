using System.IO;
using System.Text;

namespace Quanerel.MSG.Common.Utils
{
    /// <summary>
    /// 文件和目录操作
    /// </summary>
    public static class FileHelper
    {
        public static bool IsExistDirectory(string path)
        {
            return Directory.Exists(path);
        }

        public static void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        public static bool IsExistFile(string path)
        {
            return File.Exists(path);
        }

        public static void CreateFile(string path)
        {
            File.Create(path).Dispose();
        }

        /// <summary>
        /// 按系统默认编码读取全部行(与写入时的编码一致)
        /// </summary>
        public static string[] ReadAllLines(string path)
        {
            return File.ReadAllLines(path, Encoding.Default);
        }
    }
}
