namespace Quanerel.MSG.Assistant.UI.Mall.Interfaces
{
    /// <summary>
    /// 此单最后一结算功能
    /// </summary>
    public interface ILastSaleView
    {

        /// <summary>
        /// 初始化数据
        /// </summary>
        void InitData(double payamt, double saleamt, double owtamt);
    }
}
