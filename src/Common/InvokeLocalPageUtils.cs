using System.Diagnostics;

namespace Quanerel.MSG.Common
{
    /// <summary>
    /// 用本机默认程序打开网页或文件
    /// </summary>
    public static class InvokeLocalPageUtils
    {
        public static void Open(string path)
        {
            Process.Start(path);
        }
    }
}
