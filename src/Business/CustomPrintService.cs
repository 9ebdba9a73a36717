/*
 * Formats delivery bills and sales receipts as plain text and appends them to the file named by
 * the PrintPath app setting. Both public methods fill one StringBuilder in the same order. They
 * add a title, then the order header from AppendOrder, then the item lines and totals from
 * AppendItems, then their own payment lines. Print then adds a timestamp and footer and writes the
 * text. AppendItems returns the amount due, and PrintDeliveryBill uses it to work out the unpaid
 * balance.
 */
using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 小票打印：格式化为文本写入PrintPath
    /// </summary>
    public class CustomPrintService : ICustomPrintService
    {
        /// <summary>
        /// Separator of 32 dashes drawn between the header, the item block and the totals.
        /// </summary>
        private const string Line = "--------------------------------";

        /// <summary>
        /// Shared by every instance, so two receipts written at the same time are appended one
        /// after the other instead of interleaving in the file.
        /// </summary>
        private static readonly object locker = new object();

        /// <summary>
        /// 送货单：订单、商品、应付/已付/未付，未付的扫码订单附支付链接
        /// </summary>
        public void PrintDeliveryBill(DataSet orderDetail, DataRow order, string payUrl, decimal paidAmt)
        {
            var sb = new StringBuilder();
            sb.AppendLine("             送货单");
            AppendOrder(sb, order);
            sb.AppendLine("送货人：" + order["SendmanName"]);
            decimal total = AppendItems(sb, orderDetail.Tables[0], order);
            sb.AppendLine("已付：" + paidAmt.ToString("f2"));
            // Unpaid is the amount due (goods plus delivery fee) minus paidAmt. For example, 50.00
            // goods plus 5.00 fee with 20.00 paid prints 35.00; it goes negative when paidAmt
            // exceeds the total.
            sb.AppendLine("未付：" + (total - paidAmt).ToString("f2"));
            if (!string.IsNullOrEmpty(payUrl))
            {
                sb.AppendLine("微信扫码支付：" + payUrl);
            }
            Print(sb);
        }

        /// <summary>
        /// 销售小票：订单、商品、付款流水
        /// </summary>
        public void PrintSale(DataSet orderDetail, DataTable payFlow, string sheetNo, DataSet order)
        {
            DataRow dr = order.Tables[0].Rows[0];
            var sb = new StringBuilder();
            sb.AppendLine("             销售小票");
            AppendOrder(sb, dr);
            AppendItems(sb, orderDetail.Tables[0], dr);
            foreach (DataRow pay in payFlow.Rows)
            {
                // Each pay flow row prints as name：amount, with (未付) appended unless PayStatus is
                // exactly "1".
                sb.AppendLine(string.Format("{0}：{1:f2}{2}", pay["PayWayName"], pay["PayAmt"], pay["PayStatus"].ToString() == "1" ? "" : "(未付)"));
            }
            Print(sb);
        }

        private static void AppendOrder(StringBuilder sb, DataRow order)
        {
            sb.AppendLine(Line);
            sb.AppendLine("单号：" + order["Sheet_No"].ToString().Trim());
            sb.AppendLine("下单时间：" + string.Format("{0:yyyy-MM-dd HH:mm}", order["CreateDate"]));
            sb.AppendLine("联系人：" + order["Linkman"] + "  电话：" + order["ContactTel"]);
            sb.AppendLine("地址：" + order["Address"]);
            sb.AppendLine("送货时间：" + string.Format("{0:yyyy-MM-dd HH:mm}", order["DeliveryDate"]));
        }

        /// <summary>
        /// 商品行和合计(含运费)，返回应付金额
        /// </summary>
        private static decimal AppendItems(StringBuilder sb, DataTable items, DataRow order)
        {
            sb.AppendLine(Line);
            sb.AppendLine("商品            数量    单价    金额");
            foreach (DataRow item in items.Rows)
            {
                sb.AppendLine(item["ItemName"].ToString());
                // Each item takes two lines: the name alone, then the item number padded to 14
                // characters and quantity, price and amount right-aligned in 8 columns. Quantity
                // shows up to three decimals without trailing zeros (2.500 prints as 2.5); price
                // and amount always show two.
                sb.AppendLine(string.Format("{0,-14}{1,8:0.###}{2,8:f2}{3,8:f2}", item["ItemNo"], item["SaleQty"], item["SalePrice"], item["SaleAmt"]));
            }
            sb.AppendLine(Line);
            // Convert.ToDecimal throws on DBNull, so DeliveryFee and Amount must hold values.
            decimal fee = Convert.ToDecimal(order["DeliveryFee"]);
            // Amount due is goods amount plus delivery fee, e.g. 48.00 + 5.00 = 53.00.
            decimal total = Convert.ToDecimal(order["Amount"]) + fee;
            sb.AppendLine("商品金额：" + Convert.ToDecimal(order["Amount"]).ToString("f2") + "  运费：" + fee.ToString("f2"));
            sb.AppendLine("应付：" + total.ToString("f2"));
            // A DBNull memo also converts to an empty string, so it is skipped as well.
            if (order["Memo"].ToString() != "")
            {
                sb.AppendLine("备注：" + order["Memo"]);
            }
            return total;
        }

        /// <summary>
        /// 追加到PrintPath(相对于工作目录)所指的打印机
        /// </summary>
        private static void Print(StringBuilder sb)
        {
            sb.AppendLine("打印时间：" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sb.AppendLine("================================");
            sb.AppendLine();
            // A relative PrintPath depends on the working directory the process started in; a
            // rooted setting is used as is, because Path.Combine returns the second path when it
            // is rooted.
            string path = Path.Combine(Environment.CurrentDirectory, ConfigurationManager.AppSettings["PrintPath"]);
            lock (locker)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Text is appended as UTF-8 without a byte order mark.
                File.AppendAllText(path, sb.ToString(), new UTF8Encoding(false));
            }
        }
    }
}
