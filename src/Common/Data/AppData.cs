/*
 * Application-wide static state: flags for the database connection, online and duplex status, and
 * a shared list of pending PollQuery items.
 */
using System.Collections.Generic;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Common.Data
{
    /// <summary>
    /// 运行状态：各项检测结果和待查询的支付结果队列
    /// </summary>
    public static class AppData
    {
        public static bool IsDBConnected { get; set; }

        public static bool IsOnline { get; set; }

        public static bool IsDuplexWorking { get; set; }

        /// <summary>
        /// The list is created once and the property has no setter, so every reader works on the
        /// same instance.
        /// </summary>
        public static List<PollQuery> PollQuerys { get; } = new List<PollQuery>();
    }
}
