/*
 * Serves the order list view by turning its requests into calls on injected logic services and on
 * printing. Most members pass straight through to IMicroOrderLogic. The delivery path runs through
 * SendTheGoodsTo: CheckTheGoodsSendBefore validates the checked rows, SelectSendPerson asks for a
 * delivery person, and DeliverOrder updates each order online, records the delivery locally and
 * prints a bill. Settlement and reprint follow similar query-then-print sequences, with reprints
 * queued onto worker threads. Branch and customer settings come from the parent WorkItem's
 * ConfigInfo state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Business;
using System.Windows.Forms;
using Quanerel.MSG.Common.Factorys;
using System.Data;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;
using Quanerel.O2O.Core;
using Quanerel.MSG.Assistant.UI.Controls;

namespace Quanerel.MSG.Assistant.UI.Mall.Presenters
{
    public class OrderViewPresenter : Presenter<IOrderView>
    {
        private IMicroOrderLogic microOrderLogic;

        [ServiceDependency]
        public IMicroOrderLogic MicroOrderLogic
        {
            get { return microOrderLogic; }
            set { microOrderLogic = value; }
        }

        private IMallLogic mallLogic;

        [ServiceDependency]
        public IMallLogic MallLogic
        {
            get { return mallLogic; }
            set { mallLogic = value; }
        }


        private IWeChatLogic weChatLogic;

        [ServiceDependency]
        public IWeChatLogic WeChatLogic
        {
            get { return weChatLogic; }
            set { weChatLogic = value; }
        }

        private ICustomPrintService customPrintService;

        [ServiceDependency]
        public ICustomPrintService CustomPrintService
        {
            get { return customPrintService; }
            set { customPrintService = value; }
        }

        private IOrderLogic orderLogic;

        [ServiceDependency]
        public IOrderLogic OrderLogic
        {
            get { return orderLogic; }
            set { orderLogic = value; }
        }

        public CustomerConfig CustConfig
        {
            // Read on every access from the parent WorkItem's shared state under the "ConfigInfo"
            // key; it throws if that entry is missing or is not a ConfigInfo.
            get { return ((ConfigInfo)base.WorkItem.Parent.State["ConfigInfo"]).CustomerConfig; }
        }

        /// <summary>
        /// 查询订单列表数据
        /// </summary>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public DataSet QueryOrderData(DateTime beginTime, DateTime endTime, List<string> orderStatus, List<string> deliveryMode, List<string> payflag, string keywords)
        {
            return MicroOrderLogic.Query(beginTime, endTime, orderStatus, deliveryMode, payflag, keywords);
        }

        /// <summary>
        /// 查询订单详情数据
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public DataTable QueryOrderDetail(string sheetNo)
        {
            // The order header is read only for its delivery fee; Rows[0] requires the sheet
            // number to match at least one header row.
            DataSet dsOrder = MicroOrderLogic.QueryBySheetNo(sheetNo);
            DataSet dsOrderDetail = MicroOrderLogic.QueryOrderDetail(sheetNo);
            var table = dsOrderDetail.Tables[0];
            // An order with no detail rows is returned as is, without a totals row.
            if (table.Rows.Count > 0)
            {
                double totalQty = 0;
                double totalAmt = 0;

                foreach (DataRow item in table.Rows)
                {
                    totalQty += Convert.ToDouble(item["SaleQty"]);
                    totalAmt += Convert.ToDouble(item["SaleAmt"]);
                }

                //主单的合计信息
                DataRow dr = table.NewRow();
                // Appends a totals row: SaleQty is the sum of the detail quantities, and SaleAmt
                // is the sum of the detail amounts plus the delivery fee. Example: lines with
                // SaleQty 2, SaleAmt 20 and SaleQty 1, SaleAmt 5.5, with a fee of 3, give SaleQty
                // "3", SaleAmt "28.5" and a Memo showing the fee as 3.00.
                dr["SaleQty"] = totalQty.ToString();

                // When the fee is DBNull, SaleAmt of the totals row is left unset and no memo is
                // written; a zero fee sets the amount but adds no memo.
                if (dsOrder.Tables[0].Rows[0]["DeliveryFee"] != DBNull.Value)
                {
                    dr["SaleAmt"] = (totalAmt + Convert.ToDouble(dsOrder.Tables[0].Rows[0]["DeliveryFee"])).ToString();
                    if (Convert.ToDouble(dsOrder.Tables[0].Rows[0]["DeliveryFee"]) > 0)
                        dr["Memo"] = "含运费" + (Convert.ToDouble(dsOrder.Tables[0].Rows[0]["DeliveryFee"])).ToString("f2") + "元";
                }
                //新加一行
                table.Rows.Add(dr);
            }

            return table;
        }

        /// <summary>
        /// 订单列表批量打印
        /// </summary>
        /// <param name="sheetNos"></param>
        /// <returns></returns>
        public DataSet QueryBySheetNos(List<string> sheetNos)
        {
            return MicroOrderLogic.QueryBySheetNos(sheetNos);
        }

        /// <summary>
        /// 获取未处理订单总数
        /// </summary>
        /// <returns></returns>
        public int GetNoDealSheetCount()
        {
            return MicroOrderLogic.GetNoDealSheetCount();
        }

        /// <summary>
        /// 把主窗体(根WorkItem的Shell)带到前面：显示、从最小化恢复并激活
        /// </summary>
        public void OpenMain()
        {
            Form shell = WorkItem.RootWorkItem.Items.Get<Form>("Shell");
            shell.Show();
            if (shell.WindowState == FormWindowState.Minimized)
            {
                shell.WindowState = FormWindowState.Normal;
            }
            shell.Activate();
        }

        /// <summary>
        /// 根据单据创建日期，查询单据
        /// </summary>
        public DataSet QueryBySheetCreateDate(DateTime createDate)
        {
            return MicroOrderLogic.QueryBySheetCreateDate(createDate);
        }

        /// <summary>
        /// 查询新标记
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public DataSet QueryOrderNewFlag(string sheetNo)
        {
            return MicroOrderLogic.QueryOrderNewFlag(sheetNo);
        }

        public DataSet QueryOnliepaymentFlow(int seconds)
        {
            return MicroOrderLogic.QueryOnliepaymentFlow(seconds);
        }

        /// <summary>
        /// 新单据刷新之后删除操作
        /// </summary>
        /// <param name="sheetNos"></param>
        /// <returns></returns>
        public DialogResult OrderCancel(List<string> sheetNos)
        {
            // Maps the logic's boolean onto a dialog outcome for the view: true gives OK, false
            // gives Cancel.
            bool cancelled = OrderLogic.OrderCancel(sheetNos);
            if (cancelled)
                return DialogResult.OK;
            else
                return DialogResult.Cancel;
        }

        #region [2015/12/26新增]
        /// <summary>
        /// 检查门店选择的订单是否符合送货条件
        /// </summary>
        /// <param name="goods"></param>
        /// <returns></returns>
        public DataRowCollection CheckTheGoodsSendBefore(DataTable goods)
        {
            // Every rejection returns null: no table, nothing checked, no orders found, a failing
            // status or delivery mode, or the user declining an unpaid online order. Callers treat
            // null as "do not deliver".
            if (goods == null)
                return null;
            // Only rows whose IsChecked equals 1 are taken. Their Sheet_No values are reloaded
            // through QueryBySheetNos, so the checks below use those rows rather than the grid
            // rows.
            DataRow[] drs = goods.Select("IsChecked = 1");
            if (drs.Length == 0)
            {
                MessageBoxEx.Show("请选择需要送货上门的订单！");
                return null;
            }
            List<string> sheetNos = new List<string>();
            foreach (DataRow drOne in drs)
            {
                sheetNos.Add(drOne["Sheet_No"].ToString());
            }
            DataSet ds = MicroOrderLogic.QueryBySheetNos(sheetNos);
            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
            {
                return null;
            }
            var drOrders = ds.Tables[0].Rows;
            foreach (DataRow dr in drOrders)
            {
                // Each order needs status "0" and delivery mode "1". The first failing row stops
                // the whole batch with a message, so a mixed selection delivers nothing.
                if (dr["Status"].ToString() != "0")
                {
                    MessageBoxEx.Show("只能选择状态为【已下单】的订单进行送货操作！");
                    return null;
                }
                if (dr["DeliveryMode"].ToString() != "1")
                {
                    MessageBoxEx.Show("只能选择提货方式为【送货上门】的订单进行送货操作！");
                    return null;
                }
                var payFlow=MicroOrderLogic.QuerypaymentFlow(dr["sheet_No"].ToString());
                // A payment flow whose first row has status "2" and PayStatus "0" prompts the
                // user; Cancel aborts the whole batch, and OK moves on to the next order.
                if (payFlow.Tables[0].Rows.Count > 0 && payFlow.Tables[0].Rows[0]["status"].ToString() == "2" && payFlow.Tables[0].Rows[0]["PayStatus"].ToString() == "0")
                {
                    if (MessageBoxEx.Show("线上支付未支付的订单，是否继续送货？", "门店订单消息端", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                        return null;
                }

            }
            // The returned rows belong to the reloaded DataSet, and DeliverOrder later writes
            // SendmanName into them.
            return drOrders;
        }

        /// <summary>
        /// 处理送货操作
        /// </summary>
        /// <param name="drOrders"></param>
        /// <returns></returns>
        public bool DeliverOrder(DataRowCollection drOrders, string chooseDeliver, string chooseDeliverName)
        {
            try
            {
                // Orders are handled one at a time with no rollback: any exception ends the loop
                // and reaches the caller, while earlier orders stay updated and printed.
                foreach (DataRow dr in drOrders)
                {
                    string sheetNo = dr["Sheet_No"].ToString().Trim();
                    Dictionary<string, object> order = new Dictionary<string, object>();
                    order.Add("SheetNo", sheetNo);
                    order.Add("Status", 1);
                    order.Add("DeliveryMan", chooseDeliver);
                    try
                    {
                        // The online update runs first, with status 1 and the chosen deliverer. A
                        // false result is turned into an exception, so local recording and
                        // printing are skipped for this order and all later ones.
                        bool updated = MallLogic.UdateOrderToPF(order);
                        if (updated == false)
                        {
                            throw new Exception("线上数据保存失败!");
                        }
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    string BranchNo = CustConfig.Branch.No;
                    // A new flow number is fetched for each order and passed, with the branch
                    // number from CustConfig, to record the delivery locally.
                    string FlowNo = MicroOrderLogic.GetFlowNo();
                    MicroOrderLogic.OrderDelivery(sheetNo, chooseDeliver, BranchNo, FlowNo);

                    var payFlow = MicroOrderLogic.QuerypaymentFlow(sheetNo);
                    string payUrl = "";
                    #region
                    // A payment URL is fetched only when PayWay is "Z", PayFlag is "0" and the
                    // first payment flow row has status "1"; otherwise payUrl stays empty. A
                    // failed fetch throws after the order has already been saved online and
                    // locally.
                    if (dr["PayWay"].ToString().Trim() == "Z" && dr["PayFlag"].ToString() == "0" && payFlow.Tables[0].Rows.Count > 0 && payFlow.Tables[0].Rows[0]["status"].ToString() == "1")
                    {
                        ResultEntity payUrlResult = WeChatLogic.GetPayUrl(sheetNo);
                        if (payUrlResult.resultBool)
                        {
                            payUrl = payUrlResult.Message.ToString();
                        }
                        else
                        {
                            throw new Exception("数据保存成功，但获取二维码支付信息失败，请查看相关日志!");
                        }
                    }
                    #endregion

                    // The deliverer's name is written into the row before the row is passed to
                    // PrintDeliveryBill.
                    dr["SendmanName"] = chooseDeliverName;
                    DataSet ds = MicroOrderLogic.QueryOrderDetail(sheetNo);
                    decimal amt = MicroOrderLogic.SelectSumpayAmt(sheetNo);
                    CustomPrintService.PrintDeliveryBill(ds, dr, payUrl, amt);
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary> 新增支付流水
        /// 
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <returns></returns>
        public bool InsertPayFlow(string sheetNo)
        {
            bool result = false;
            // The order's status is set to 2 only when the pay flow insert succeeds. The result is
            // false if either step fails, and a failed status update leaves the inserted flow in
            // place.
            bool inserted = OrderLogic.InsertPayFlow(sheetNo);
            if (inserted)
            {
                Dictionary<string, object> order = new Dictionary<string, object>();
                order.Add("SheetNo", sheetNo);
                order.Add("Status", 2);
                result = OrderLogic.UdateOrderToPF(order);
            }
            return result;
        }

        /// <summary>
        /// 结算：1结算支付流水2打印
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool SettleByPaidOrder(string sheetNo, out string msg)
        {
            msg = "";
            // The steps run in order: insert the pay flow, mark the online order status 2 with
            // PayFlag 1, then print from freshly queried flow, detail and header data. A failure
            // after the insert returns false with msg set but keeps the inserted flow.
            bool isinsert = OrderLogic.InsertPayFlow(sheetNo);
            if (!isinsert)
            {
                msg = "结算失败";
                return false;
            }

            try
            {
                Dictionary<string, object> order = new Dictionary<string, object>();
                order.Add("SheetNo", sheetNo);
                order.Add("Status", 2);
                order.Add("PayFlag", 1);
                bool updated = MallLogic.UdateOrderToPF(order);
                if (updated == false)
                {
                    msg = "线上数据保存失败!";
                    return false;
                }
            }
            catch (Exception)
            {
                // Any exception from the online update is reported through msg instead of being
                // thrown.
                msg = "线上数据保存异常!";
                return false;
            }

            DataSet dsPayFlow = MicroOrderLogic.GetPayFlow(sheetNo);

            DataSet dsOrderDetail = MicroOrderLogic.QueryOrderDetail(sheetNo);

            DataSet dsOrder = MicroOrderLogic.QueryBySheetNo(sheetNo);

            // Only the first table of the pay flow set goes to the printer; exceptions from these
            // queries or from printing reach the caller.
            CustomPrintService.PrintSale(dsOrderDetail, dsPayFlow.Tables[0], sheetNo, dsOrder);
            return true;
        }

        /// <summary>
        /// 订单重新打印
        /// </summary>
        /// <returns></returns>
        public bool PrintAgain(List<string> sheetNos, out string msg)
        {
            msg = "";
            DataSet ds = MicroOrderLogic.QueryBySheetNos(sheetNos);
            // Returns false with an empty msg when none of the sheet numbers is found. Every found
            // order must have status "1" before any printing starts.
            if (ds.Tables.Count <= 0 || ds.Tables[0].Rows.Count <= 0)
                return false;
            var drs = ds.Tables[0].Rows;
            foreach (DataRow dr in drs)
            {
                if (dr["Status"].ToString() != "1")
                {
                    msg = "只能选择状态为【配送中】的订单进行重打印操作！";
                    return false;
                }
            }
            try
            {
                foreach (DataRow dr in drs)
                {

                    Func<DataSet, DataRow, string, decimal, bool> printOrder = null;
                    #region

                    string sheetNo = dr["Sheet_No"].ToString().Trim();
                    // The payment URL is looked up with the sheet number from SelectWeipaySheetno,
                    // not the order's own Sheet_No as in DeliverOrder.
                    string sheetNoWeChat = MicroOrderLogic.SelectWeipaySheetno(sheetNo);
                    var payFlow = MicroOrderLogic.QuerypaymentFlow(sheetNo);
                    string payUrl = "";
                    // Unlike DeliverOrder, PayFlag is not checked here.
                    if (dr["PayWay"].ToString().Trim() == "Z" && payFlow.Tables[0].Rows.Count>0 && payFlow.Tables[0].Rows[0]["status"].ToString() =="1")
                    {
                        ResultEntity payUrlResult = WeChatLogic.GetPayUrl(sheetNoWeChat);
                        if (payUrlResult.resultBool)
                        {
                            payUrl = payUrlResult.Message.ToString();
                        }
                        else
                        {
                            msg = "获取二维码支付信息失败，请查看相关日志!";
                            // Returning false here still leaves the bills for earlier orders in
                            // the loop already queued.
                            return false;
                        } 
                    }

                    DataSet dsOrderDetail = MicroOrderLogic.QueryOrderDetail(sheetNo);
                    decimal amt = MicroOrderLogic.SelectSumpayAmt(sheetNo);

                    printOrder = PrintOrder;
                    // Each bill prints on a thread-pool thread through the delegate's BeginInvoke.
                    // PrintAgain returns true once every job is queued, before any has printed, so
                    // print failures show up later as a message box from the callback, not through
                    // the return value or msg.
                    printOrder.BeginInvoke(dsOrderDetail, dr, payUrl, amt, ar =>
                     {
                         // EndInvoke rethrows any exception from PrintOrder on that worker thread,
                         // where the surrounding catch does not apply, so it is reported here as a failed print.
                         bool result;
                         try { result = printOrder.EndInvoke(ar); }
                         catch (Exception) { result = false; }
                         if (!result)
                         {
                             MessageBox.Show("打印失败!");
                         }
                     }, null);
                    #endregion
                }
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
            return true;
        }

        private bool PrintOrder(DataSet ds, DataRow dr, string payUrl, decimal amt)
        {
            // Prints through a CustomPrintService instance from ObjectBuilderFactory, not through
            // the injected CustomPrintService property. Returns true whenever PrintDeliveryBill
            // returns without throwing.
            ObjectBuilderFactory.Get<Quanerel.MSG.Business.CustomPrintService>().PrintDeliveryBill(ds, dr, payUrl, amt);
            return true;
        }


        /// <summary>
        /// 查询订单修改界面
        /// </summary>
        public DialogResult ShowOrderEditView(string sheetNo)
        {
            // The edit form is taken from the WorkItem under "OrderEditView", loaded with the
            // sheet number and shown modally; its DialogResult is returned as is.
            IOrderEditView orderEditView = (IOrderEditView)base.WorkItem.Items.Get<Form>("OrderEditView");
            orderEditView.InitData(sheetNo);
            return ((Form)orderEditView).ShowDialog();
        }

        ////调用确定送货方法之前需要检查门店选择的订单是否符合送货条件
        public bool SendTheGoodsTo(DataTable goods)
        {
            // A null table throws here instead of reaching CheckTheGoodsSendBefore, which would
            // return null.
            Guard.ArgumentNotNull(goods, "goods");

            DataRowCollection drOrders = CheckTheGoodsSendBefore(goods);
            if (drOrders != null && drOrders.Count > 0)
            {
                //获取送货人Code和Name
                Dictionary<string, string> result = SelectSendPerson();

                // An empty dictionary means the deliverer dialog was not confirmed, so nothing is
                // delivered.
                if (result.Count == 0)
                    return false;

                // Both keys must be in the dictionary the chooser view supplies; a missing key
                // throws KeyNotFoundException.
                string chooseDeliver = result["chooseDeliver"];
                string chooseDeliverName = result["chooseDeliverName"];

                return DeliverOrder(drOrders, chooseDeliver, chooseDeliverName);
        }
            return false;
        }


        

        public Dictionary<string, string> SelectSendPerson()
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            Form deliverChooseView = base.WorkItem.Items.Get<Form>("DeliverChooseView");
            // The result stays empty unless the dialog returns OK. On OK, the dictionary from the
            // view's Callback replaces result only if Callback runs the lambda before returning.
            if (deliverChooseView.ShowDialog() == DialogResult.OK)
            {
                IDeliverChooseView view = (IDeliverChooseView)deliverChooseView;

                view.Callback(dic => { result = dic; });

            }

            return result;
        }

        #endregion
    }
}
