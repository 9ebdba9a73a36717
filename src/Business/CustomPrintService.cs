using System;
using System.Data;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 小票打印：格式化为文本写入PrintPath
    /// </summary>
    public class CustomPrintService : ICustomPrintService
    {
        public void PrintDeliveryBill(DataSet orderDetail, DataRow order, string payUrl, decimal paidAmt)
        {
            throw new NotImplementedException("issue 8");
        }

        public void PrintSale(DataSet orderDetail, DataTable payFlow, string sheetNo, DataSet order)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
