using System;
using System.ServiceModel;
using Newtonsoft.Json.Linq;
using Npgsql;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Models;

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

    /// <summary>
    /// 由WCF创建实例(无参构造)；订单存入门店数据库的订单表
    /// </summary>
    public class MallService : IMallService
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        public bool Check()
        {
            return true;
        }

        public string AddOrder(string orderJson)
        {
            try
            {
                JObject order = JObject.Parse(orderJson);
                using (var conn = new NpgsqlConnection(BaseSysAdapterLogic.GetConnectionString(GetDbConfig())))
                {
                    conn.Open();
                    using (NpgsqlTransaction tran = conn.BeginTransaction())
                    {
                        Execute(conn, "INSERT INTO wx_order_master (sheet_no, branch_no, card_id, linkman, contact_tel, address, delivery_mode, "
                            + "delivery_date, pay_way, pay_flag, amount, delivery_fee, memo) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12)",
                            (string)order["SheetNo"], (string)order["BranchNo"], (string)order["CardId"], (string)order["Linkman"],
                            (string)order["ContactTel"], (string)order["Address"], (string)order["DeliveryMode"], (DateTime?)order["DeliveryDate"],
                            (string)order["PayWay"], (string)order["PayFlag"], (decimal?)order["Amount"], (decimal?)order["DeliveryFee"], (string)order["Memo"]);
                        foreach (JToken detail in order["Details"] ?? new JArray())
                        {
                            Execute(conn, "INSERT INTO wx_order_detail (sheet_no, sequence, item_no, item_name, sale_qty, sale_price, sale_amt, memo) "
                                + "VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                                (string)order["SheetNo"], (int?)detail["Sequence"], (string)detail["ItemNo"], (string)detail["ItemName"],
                                (decimal?)detail["SaleQty"], (decimal?)detail["SalePrice"], (decimal?)detail["SaleAmt"], (string)detail["Memo"]);
                        }
                        JToken payFlow = order["PayFlow"];
                        if (payFlow != null && payFlow.HasValues)
                        {
                            Execute(conn, "INSERT INTO wx_pay_flow (sheet_no, wx_sheet_no, pay_way, pay_amt, status, pay_status) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                                (string)order["SheetNo"], (string)payFlow["WxSheetNo"], (string)payFlow["PayWay"], (decimal?)payFlow["PayAmt"],
                                (string)payFlow["Status"], (string)payFlow["PayStatus"]);
                        }
                        tran.Commit();
                    }
                }
                log.Info("收到订单：" + order["SheetNo"]);
                return string.Empty;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return ex.Message;
            }
        }

        /// <summary>
        /// 门店数据库：程序登记的配置，否则本地配置文件
        /// </summary>
        private static DbConfig GetDbConfig()
        {
            object configInfo;
            if (ServicesConfig.StoryData.TryGetValue("ConfigInfo", out configInfo))
            {
                return ((ConfigInfo)configInfo).SystemConfig.DbConfig;
            }
            return BaseSysAdapterLogic.LocalDbConfig();
        }

        /// <summary>
        /// 执行SQL，值依次为参数@p0、@p1...
        /// </summary>
        private static void Execute(NpgsqlConnection conn, string sql, params object[] values)
        {
            using (var cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    cmd.Parameters.Add(new NpgsqlParameter("p" + i, values[i] ?? DBNull.Value));
                }
                cmd.ExecuteNonQuery();
            }
        }
    }
}
