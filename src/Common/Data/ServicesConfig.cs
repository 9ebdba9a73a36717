using System.Collections.Generic;

namespace Quanerel.MSG.Common.Data
{
    /// <summary>
    /// 进程内共享数据(供托管的服务读取，如ConfigInfo)
    /// </summary>
    public static class ServicesConfig
    {
        public static Dictionary<string, object> StoryData { get; } = new Dictionary<string, object>();
    }
}
