/*
 * Pairs the chosen branch and customer; both stay null until they are assigned.
 */
namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 客户配置：网点和客户
    /// </summary>
    public class CustomerConfig
    {
        public Branch Branch { get; set; }

        public Customer Customer { get; set; }
    }
}
