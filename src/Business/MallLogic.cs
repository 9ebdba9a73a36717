/*
 * Applies order changes first on the platform and then on the local wx_order_master row, so the
 * store copy changes only after the platform accepts. A refusal is logged and returns false with
 * nothing written locally. An unreachable platform throws from PlatformClient, and the local row
 * is left untouched. Both methods return true only when at least one local row was updated.
 */
using System;
using System.Collections.Generic;
using Npgsql;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 平台订单修改和状态同步：先改平台，再对本地订单(wx_order_master)做同样的修改
    /// </summary>
    public class MallLogic : IMallLogic
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// 平台拒绝时返回false，平台不可达时抛出异常
        /// </summary>
        public bool UpdateOrder(Dictionary<string, object> order)
        {
            // If the platform accepts but no local row matches SheetNo, false is returned although
            // the platform was already changed.
            if (!CallPlatform("order/update", order)) return false;
            // The dictionary must contain Address, DeliveryDate and SheetNo keys; a missing key
            // throws KeyNotFoundException after the platform call.
            return BaseSysAdapterLogic.ExecuteLocal("UPDATE wx_order_master SET address = @address, delivery_date = @delivery_date WHERE sheet_no = @sheet_no",
                new NpgsqlParameter("address", order["Address"] ?? DBNull.Value),
                new NpgsqlParameter("delivery_date", Convert.ToDateTime(order["DeliveryDate"])),
                new NpgsqlParameter("sheet_no", order["SheetNo"])) > 0;
        }

        /// <summary>
        /// 订单状态，可带送货人DeliveryMan和付款标志PayFlag；平台拒绝时返回false，平台不可达时抛出异常
        /// </summary>
        public bool UdateOrderToPF(Dictionary<string, object> order)
        {
            if (!CallPlatform("order/status", order)) return false;
            // Status is stored as text, so an int 9 becomes '9'.
            var parameters = new List<NpgsqlParameter>
            {
                new NpgsqlParameter("status", Convert.ToString(order["Status"])),
                new NpgsqlParameter("sheet_no", order["SheetNo"])
            };
            string sql = "UPDATE wx_order_master SET status = @status";
            // Optional columns are set only when their key is present. A present DeliveryMan with
            // a null value clears send_man, while a null PayFlag becomes an empty string through
            // Convert.ToString.
            if (order.ContainsKey("DeliveryMan"))
            {
                sql += ", send_man = @send_man";
                parameters.Add(new NpgsqlParameter("send_man", order["DeliveryMan"] ?? DBNull.Value));
            }
            if (order.ContainsKey("PayFlag"))
            {
                sql += ", pay_flag = @pay_flag";
                parameters.Add(new NpgsqlParameter("pay_flag", Convert.ToString(order["PayFlag"])));
            }
            return BaseSysAdapterLogic.ExecuteLocal(sql + " WHERE sheet_no = @sheet_no", parameters.ToArray()) > 0;
        }

        /// <summary>
        /// Logs resultError on refusal so callers only need the boolean.
        /// </summary>
        private static bool CallPlatform(string name, Dictionary<string, object> order)
        {
            ResultEntity re = PlatformClient.Call(name, order);
            if (!re.resultBool) log.Error(re.resultError);
            return re.resultBool;
        }
    }
}
