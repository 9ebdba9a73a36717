using System;
using System.ServiceModel;

namespace Quanerel.MSG.Implements
{
    /// <summary>
    /// 商城服务契约：平台推送订单、服务侦测
    /// </summary>
    [ServiceContract]
    public interface IMallService
    {
        /// <summary>
        /// 服务侦测：服务正常时返回true
        /// </summary>
        [OperationContract]
        bool Check();

        /// <summary>
        /// 平台推送一张订单(JSON)，存入订单表。成功返回空串，失败返回错误信息。
        /// {"SheetNo","BranchNo","CardId","Linkman","ContactTel","Address","DeliveryMode","DeliveryDate",
        ///  "PayWay","PayFlag","Amount","DeliveryFee","Memo",
        ///  "Details":[{"Sequence","ItemNo","ItemName","SaleQty","SalePrice","SaleAmt","Memo"}],
        ///  "PayFlow":{"WxSheetNo","PayWay","PayAmt","Status","PayStatus"}}
        /// </summary>
        [OperationContract]
        string AddOrder(string orderJson);
    }

    public class MallService : IMallService
    {
        public bool Check()
        {
            return true;
        }

        public string AddOrder(string orderJson)
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
