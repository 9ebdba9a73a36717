/*
 * Maps one OR_BASE_CUSTOMER row; CustInfo carries the same fields for the platform side.
 */
namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 客户(OR_BASE_CUSTOMER)
    /// </summary>
    public class Customer
    {
        public int CustId { get; set; }

        public string CustName { get; set; }

        public string organNo { get; set; }

        public string organName { get; set; }

        public string ProductionType { get; set; }
    }
}
