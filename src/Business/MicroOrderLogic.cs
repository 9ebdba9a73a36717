using System;
using System.Collections.Generic;
using System.Data;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 门店数据库中的微商城订单查询和送货
    /// </summary>
    public class MicroOrderLogic : IMicroOrderLogic
    {
        public DataSet Query(DateTime beginTime, DateTime endTime, List<string> orderStatus, List<string> deliveryMode, List<string> payflag, string keywords) { throw new NotImplementedException("issue 8"); }

        public DataSet QueryBySheetNo(string sheetNo) { throw new NotImplementedException("issue 8"); }

        public DataSet QueryBySheetNos(List<string> sheetNos) { throw new NotImplementedException("issue 8"); }

        public DataSet QueryOrderDetail(string sheetNo) { throw new NotImplementedException("issue 8"); }

        public int GetNoDealSheetCount() { throw new NotImplementedException("issue 8"); }

        public DataSet QueryBySheetCreateDate(DateTime createDate) { throw new NotImplementedException("issue 8"); }

        public DataSet QueryOrderNewFlag(string sheetNo) { throw new NotImplementedException("issue 8"); }

        public DataSet QueryOnliepaymentFlow(int seconds) { throw new NotImplementedException("issue 8"); }

        public DataSet QuerypaymentFlow(string sheetNo) { throw new NotImplementedException("issue 8"); }

        public string GetFlowNo() { throw new NotImplementedException("issue 8"); }

        public void OrderDelivery(string sheetNo, string deliveryMan, string branchNo, string flowNo) { throw new NotImplementedException("issue 8"); }

        public decimal SelectSumpayAmt(string sheetNo) { throw new NotImplementedException("issue 8"); }

        public DataSet GetPayFlow(string sheetNo) { throw new NotImplementedException("issue 8"); }

        public string SelectWeipaySheetno(string sheetNo) { throw new NotImplementedException("issue 8"); }
    }
}
