/*
 * Contract for printing receipts: a delivery bill for one order row with an optional pay link, and
 * a sales receipt with its payment flow.
 */
using System.Data;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 小票打印
    /// </summary>
    public interface ICustomPrintService
    {
        void PrintDeliveryBill(DataSet orderDetail, DataRow order, string payUrl, decimal paidAmt);

        void PrintSale(DataSet orderDetail, DataTable payFlow, string sheetNo, DataSet order);
    }
}
