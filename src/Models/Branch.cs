/*
 * Holds one branch record from OR_BASE_BRANCH together with two platform values, the account
 * validity and the server time, both nullable so they may be unset.
 */
using System;

namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 网点(OR_BASE_BRANCH)
    /// </summary>
    public class Branch
    {
        public string No { get; set; }

        public string Name { get; set; }

        public string BranchType { get; set; }

        public string ProductionType { get; set; }

        public int CustId { get; set; }

        /// <summary>
        /// 账户有效期(平台)
        /// </summary>
        public DateTime? KMValidity { get; set; }

        /// <summary>
        /// 平台服务器时间
        /// </summary>
        public DateTime? SysTime { get; set; }
    }
}
