/*
 * Carries customer data as the platform returns it, using the same fields as Customer.
 */
namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 平台上的客户信息
    /// </summary>
    public class CustInfo
    {
        public int CustId { get; set; }

        public string CustName { get; set; }

        public string organNo { get; set; }

        public string organName { get; set; }

        public string ProductionType { get; set; }
    }
}
