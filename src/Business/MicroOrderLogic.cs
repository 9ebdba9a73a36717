/*
 * Reads and updates mini-mall orders and their payment flows in the store's PostgreSQL database.
 * Queries go through Fill, which opens a new connection from the local database configuration for
 * each call. It returns a DataSet whose quoted column aliases are the names the UI and receipt
 * printer read. Order lists share OrderSelect, which turns status, delivery and pay codes into
 * display names and joins each order's first pay flow. Writes go through
 * BaseSysAdapterLogic.ExecuteLocal, and RecordPay is shared by OrderLogic and PaymentLogic to
 * record a payment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 门店数据库中的微商城订单查询和送货
    /// </summary>
    public class MicroOrderLogic : IMicroOrderLogic
    {
        /// <summary>
        /// 付款方式名称(Z微信、RMB现金)
        /// </summary>
        private const string PayWayName = "CASE {0} WHEN 'Z' THEN '微信支付' WHEN 'RMB' THEN '现金' ELSE {0} END AS \"PayWayName\"";

        /// <summary>
        /// 订单列表的列(OrderView的表格和各Presenter所读的列名)。IsChecked为bool：Mono的勾选列按bool显示和写回，
        /// "IsChecked = 1"对bool列同样成立
        /// </summary>
        private static readonly string OrderSelect = "SELECT false AS \"IsChecked\", m.sheet_no AS \"Sheet_No\", m.linkman AS \"Linkman\", "
            + "CASE m.delivery_mode WHEN '1' THEN '送货上门' ELSE '门店自提' END AS \"DeliveryName\", "
            + "CASE m.status WHEN '0' THEN '已下单' WHEN '1' THEN '配送中' WHEN '2' THEN '已完成' WHEN '9' THEN '已作废' ELSE m.status END AS \"StatusName\", "
            + "m.amount AS \"Amount\", m.delivery_fee AS \"DeliveryFee\", m.contact_tel AS \"ContactTel\", "
            + "CASE f.status WHEN '1' THEN '货到扫码支付' WHEN '2' THEN '线上支付' ELSE '' END AS \"PayMentname\", "
            + string.Format(PayWayName, "m.pay_way") + ", "
            + "CASE m.pay_flag WHEN '1' THEN '已支付' ELSE '未支付' END AS \"PayFlagname\", "
            + "m.send_man_name AS \"SendmanName\", m.address AS \"Address\", m.delivery_date AS \"DeliveryDate\", m.card_id AS \"CardId\", "
            + "m.create_date AS \"CreateDate\", m.memo AS \"Memo\", m.status AS \"Status\", m.delivery_mode AS \"DeliveryMode\", "
            + "m.pay_way AS \"PayWay\", m.pay_flag AS \"PayFlag\", m.branch_no AS \"BranchNo\", m.flow_no AS \"FlowNo\" "
            + "FROM wx_order_master m LEFT JOIN LATERAL "
            + "(SELECT status FROM wx_pay_flow WHERE sheet_no = m.sheet_no ORDER BY flow_id LIMIT 1) f ON true ";

        public DataSet Query(DateTime beginTime, DateTime endTime, List<string> orderStatus, List<string> deliveryMode, List<string> payflag, string keywords)
        {
            // 模糊查询：微信单号、会员卡号、联系人、顾客电话、送货地址、送货人
            return Fill(OrderSelect + "WHERE m.create_date BETWEEN @begin AND @end AND m.status = ANY(@status) "
                + "AND m.delivery_mode = ANY(@mode) AND m.pay_flag = ANY(@flag) AND (@kw = '' OR m.sheet_no LIKE @like "
                + "OR m.card_id LIKE @like OR m.linkman LIKE @like OR m.contact_tel LIKE @like OR m.address LIKE @like "
                + "OR m.send_man_name LIKE @like) ORDER BY m.create_date DESC",
                new NpgsqlParameter("begin", beginTime), new NpgsqlParameter("end", endTime),
                new NpgsqlParameter("status", orderStatus.ToArray()), new NpgsqlParameter("mode", deliveryMode.ToArray()),
                new NpgsqlParameter("flag", payflag.ToArray()), new NpgsqlParameter("kw", keywords ?? ""),
                new NpgsqlParameter("like", "%" + keywords + "%"));
        }

        public DataSet QueryBySheetNo(string sheetNo)
        {
            // The sheet number is trimmed before matching, as in the other lookups; a null sheetNo
            // throws NullReferenceException.
            return Fill(OrderSelect + "WHERE m.sheet_no = @no", new NpgsqlParameter("no", sheetNo.Trim()));
        }

        public DataSet QueryBySheetNos(List<string> sheetNos)
        {
            // Rows come back oldest first; sheet numbers that do not exist are simply absent.
            return Fill(OrderSelect + "WHERE m.sheet_no = ANY(@nos) ORDER BY m.create_date",
                new NpgsqlParameter("nos", sheetNos.ConvertAll(s => s.Trim()).ToArray()));
        }

        public DataSet QueryOrderDetail(string sheetNo)
        {
            // Detail lines are ordered by sequence, which is the order AppendItems prints them in.
            return Fill("SELECT sequence AS \"Sequence\", item_no AS \"ItemNo\", item_name AS \"ItemName\", sale_qty AS \"SaleQty\", "
                + "sale_price AS \"SalePrice\", sale_amt AS \"SaleAmt\", memo AS \"Memo\" FROM wx_order_detail WHERE sheet_no = @no ORDER BY sequence",
                new NpgsqlParameter("no", sheetNo.Trim()));
        }

        /// <summary>
        /// 未处理(已下单)的订单数
        /// </summary>
        public int GetNoDealSheetCount()
        {
            // count(*) always yields one row, so Rows[0][0] exists even when there are no pending
            // orders.
            return Convert.ToInt32(Fill("SELECT count(*) FROM wx_order_master WHERE status = '0'").Tables[0].Rows[0][0]);
        }

        /// <summary>
        /// 在createDate之后创建的订单，按创建时间排序。创建时间按秒比较，因调用者用整秒的CreateDate作下次的起点。
        /// </summary>
        public DataSet QueryBySheetCreateDate(DateTime createDate)
        {
            // Example: the caller passes 10:00:05 from the last order it saw; a row at
            // 10:00:05.400 truncates to 10:00:05, which is not greater, so it is not returned
            // again.
            return Fill("SELECT sheet_no AS \"Sheet_No\", create_date AS \"CreateDate\" FROM wx_order_master "
                + "WHERE date_trunc('second', create_date) > @date ORDER BY create_date",
                new NpgsqlParameter("date", createDate));
        }

        /// <summary>
        /// 列0状态，列1付款标志
        /// </summary>
        public DataSet QueryOrderNewFlag(string sheetNo)
        {
            // No row is returned when the sheet number does not exist.
            return Fill("SELECT status AS \"Status\", pay_flag AS \"PayFlag\" FROM wx_order_master WHERE sheet_no = @no",
                new NpgsqlParameter("no", sheetNo.Trim()));
        }

        /// <summary>
        /// 超过seconds秒仍未付款的线上支付(未作废的订单)；列wxsheetno是其订单号
        /// </summary>
        public DataSet QueryOnliepaymentFlow(int seconds)
        {
            // Flow status '2' is online payment (as OrderSelect names it) and pay_status '0' is
            // unpaid; DISTINCT gives one row per order even with several such flows. With seconds
            // = 300, only online flows created more than five minutes ago are selected.
            return Fill("SELECT DISTINCT f.sheet_no AS \"wxsheetno\" FROM wx_pay_flow f JOIN wx_order_master m ON m.sheet_no = f.sheet_no "
                + "WHERE f.status = '2' AND f.pay_status = '0' AND m.status <> '9' AND f.create_date < now() - make_interval(secs => @seconds)",
                new NpgsqlParameter("seconds", (double)seconds));
        }

        public DataSet QuerypaymentFlow(string sheetNo)
        {
            // Returns raw codes rather than display names, in flow_id order.
            return Fill("SELECT status AS \"status\", pay_status AS \"PayStatus\", pay_way AS \"PayWay\", pay_amt AS \"PayAmt\" "
                + "FROM wx_pay_flow WHERE sheet_no = @no ORDER BY flow_id", new NpgsqlParameter("no", sheetNo.Trim()));
        }

        /// <summary>
        /// 新的配送流水号：PS + 日期 + 当日序号
        /// </summary>
        public string GetFlowNo()
        {
            // Counts flow numbers already issued today and adds one, padded to four digits; with
            // three issued today the new number ends in 0004.
            return Fill("SELECT 'PS' || to_char(now(), 'YYYYMMDD') || lpad((count(*) + 1)::text, 4, '0') FROM wx_order_master "
                + "WHERE flow_no LIKE 'PS' || to_char(now(), 'YYYYMMDD') || '%'").Tables[0].Rows[0][0].ToString();
        }

        /// <summary>
        /// 配送中：送货人(网点的送货人名称)和流水号
        /// </summary>
        public void OrderDelivery(string sheetNo, string deliveryMan, string branchNo, string flowNo)
        {
            // Sets status '1', out for delivery. send_man_name is looked up among the given
            // branch's staff; if man_no is not found there, the subquery yields NULL and the name
            // is cleared.
            BaseSysAdapterLogic.ExecuteLocal("UPDATE wx_order_master SET status = '1', send_man = @man, flow_no = @flow, send_man_name = "
                + "(SELECT man_name FROM or_base_deliveryman WHERE man_no = @man AND branch_no = @branch) WHERE sheet_no = @no",
                new NpgsqlParameter("man", deliveryMan), new NpgsqlParameter("flow", flowNo),
                new NpgsqlParameter("branch", branchNo), new NpgsqlParameter("no", sheetNo.Trim()));
        }

        /// <summary>
        /// 已付金额
        /// </summary>
        public decimal SelectSumpayAmt(string sheetNo)
        {
            // Only paid flows count. COALESCE turns "no paid flow" into 0 instead of DBNull, which
            // Convert.ToDecimal would reject.
            return Convert.ToDecimal(Fill("SELECT COALESCE(sum(pay_amt), 0) FROM wx_pay_flow WHERE sheet_no = @no AND pay_status = '1'",
                new NpgsqlParameter("no", sheetNo.Trim())).Tables[0].Rows[0][0]);
        }

        public DataSet GetPayFlow(string sheetNo)
        {
            // Unlike QuerypaymentFlow, this adds the WeChat sheet number, the pay way's display
            // name and the creation time.
            return Fill("SELECT wx_sheet_no AS \"WxSheetNo\", pay_way AS \"PayWay\", " + string.Format(PayWayName, "pay_way") + ", pay_amt AS \"PayAmt\", status AS \"Status\", "
                + "pay_status AS \"PayStatus\", create_date AS \"CreateDate\" FROM wx_pay_flow WHERE sheet_no = @no ORDER BY flow_id",
                new NpgsqlParameter("no", sheetNo.Trim()));
        }

        /// <summary>
        /// 微信支付单号(没有时为订单号)
        /// </summary>
        public string SelectWeipaySheetno(string sheetNo)
        {
            // The earliest flow carrying a WeChat number wins; if there is none, the trimmed order
            // number is returned.
            DataTable table = Fill("SELECT wx_sheet_no FROM wx_pay_flow WHERE sheet_no = @no AND wx_sheet_no IS NOT NULL ORDER BY flow_id LIMIT 1",
                new NpgsqlParameter("no", sheetNo.Trim())).Tables[0];
            return table.Rows.Count > 0 ? table.Rows[0][0].ToString() : sheetNo.Trim();
        }

        public DataSet QueryDeliveryMan(string branchNo)
        {
            return Fill("SELECT man_no AS \"ManNo\", man_name AS \"ManName\" FROM or_base_deliveryman WHERE branch_no = @branch ORDER BY man_no",
                new NpgsqlParameter("branch", branchNo));
        }

        /// <summary>
        /// 记下一笔收款：未付的支付流水改为已付(没有流水时按订单新增一条)，订单付款标志为1。
        /// payWay、amt为null时沿用流水和订单上的。返回影响的行数(0表示订单不存在)。
        /// </summary>
        internal static int RecordPay(string sheetNo, string payWay, double? amt, string flowStatus)
        {
            // Three statements run in one command. First every unpaid flow is marked paid, then a
            // flow is inserted only when the order has none at all, then the order is flagged
            // paid. Example: an order with amount 40, fee 5 and no flows, called with amt null,
            // gets one paid flow of 45 whose wx_sheet_no equals the sheet number. An order whose
            // flows are all paid gets no new flow.
            return BaseSysAdapterLogic.ExecuteLocal("UPDATE wx_pay_flow SET pay_status = '1', pay_way = COALESCE(@way, pay_way), pay_amt = COALESCE(@amt, pay_amt) "
                + "WHERE sheet_no = @no AND pay_status = '0'; "
                + "INSERT INTO wx_pay_flow (sheet_no, wx_sheet_no, pay_way, pay_amt, status, pay_status) "
                + "SELECT sheet_no, sheet_no, COALESCE(@way, pay_way), COALESCE(@amt, amount + delivery_fee), @status, '1' FROM wx_order_master "
                + "WHERE sheet_no = @no AND NOT EXISTS (SELECT 1 FROM wx_pay_flow WHERE sheet_no = @no); "
                + "UPDATE wx_order_master SET pay_flag = '1', pay_way = COALESCE(@way, pay_way) WHERE sheet_no = @no",
                new NpgsqlParameter("way", NpgsqlDbType.Varchar) { Value = (object)payWay ?? DBNull.Value },
                new NpgsqlParameter("amt", NpgsqlDbType.Numeric) { Value = amt.HasValue ? (object)amt.Value : DBNull.Value },
                new NpgsqlParameter("status", flowStatus), new NpgsqlParameter("no", sheetNo.Trim()));
        }

        #region 门店数据库

        /// <summary>
        /// 在SysCfg.config的门店数据库上查询
        /// </summary>
        private static DataSet Fill(string sql, params NpgsqlParameter[] parameters)
        {
            var ds = new DataSet();
            // The adapter opens and closes the connection itself during Fill, and the using blocks
            // dispose the connection, command and adapter even when the query throws.
            using (var conn = new NpgsqlConnection(BaseSysAdapterLogic.GetConnectionString(BaseSysAdapterLogic.LocalDbConfig())))
            using (var cmd = new NpgsqlCommand(sql, conn))
            using (var adapter = new NpgsqlDataAdapter(cmd))
            {
                cmd.Parameters.AddRange(parameters);
                // The result lands in the first table, which callers read as Tables[0].
                adapter.Fill(ds);
            }
            return ds;
        }

        #endregion
    }
}
