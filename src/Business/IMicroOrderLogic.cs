/*
 * Contract for mini-mall orders in the store database. It covers filtered and keyed order queries,
 * order details, the count of pending orders and new orders since a time. It also covers payment
 * flows and paid totals, delivery flow numbers, marking an order as out for delivery, and the
 * branch's delivery staff.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 门店数据库中的微商城订单
    /// </summary>
    public interface IMicroOrderLogic
    {
        DataSet Query(DateTime beginTime, DateTime endTime, List<string> orderStatus, List<string> deliveryMode, List<string> payflag, string keywords);

        DataSet QueryBySheetNo(string sheetNo);

        DataSet QueryBySheetNos(List<string> sheetNos);

        DataSet QueryOrderDetail(string sheetNo);

        int GetNoDealSheetCount();

        DataSet QueryBySheetCreateDate(DateTime createDate);

        DataSet QueryOrderNewFlag(string sheetNo);

        DataSet QueryOnliepaymentFlow(int seconds);

        DataSet QuerypaymentFlow(string sheetNo);

        string GetFlowNo();

        void OrderDelivery(string sheetNo, string deliveryMan, string branchNo, string flowNo);

        decimal SelectSumpayAmt(string sheetNo);

        DataSet GetPayFlow(string sheetNo);

        string SelectWeipaySheetno(string sheetNo);

        /// <summary>
        /// 网点的送货人(列ManNo、ManName)
        /// </summary>
        DataSet QueryDeliveryMan(string branchNo);
    }
}
