/*
 * Lists orders for a chosen time range, status, delivery mode, payment state and keyword through
 * the presenter, and shows the current order's item lines in a second grid. Buttons for modify,
 * cancel, deliver, settle and reprint act on the rows ticked in the IsChecked column, not on the
 * highlighted row, and re-query after a success. Two UI-thread timers poll every five seconds: one
 * for unhandled and newly created orders, the other for timed-out online payments. The injected
 * Presenter must be set before OnLoad, because Init, the first SearchOrders and every timer tick
 * call it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Mall.Presenters;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;
using Quanerel.MSG.Business.Pay;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// Marks the control as a smart part so the Composite UI Application Block can show it in a
    /// workspace.
    /// </summary>
    [SmartPart]
    public class OrderView : UserControl,IOrderView
    {
        /// <summary>
        /// Both timers are created here but started only in OnLoad, so no tick can run before the
        /// filters, grids and presenter are ready.
        /// </summary>
        public OrderView()
        {
            InitializeComponent();

            // Timer resolves to System.Windows.Forms.Timer, so Tick handlers run on the UI thread
            // and may touch controls and show dialogs directly.
            orderCheckTimer = new Timer();
            orderCheckTimer.Tick += new EventHandler(orderCheckTimer_Tick);
            orderCheckTimer.Interval = 5000;

            payTimeoutTimer = new Timer();
            payTimeoutTimer.Tick += new EventHandler(payTimeoutTimer_Tick);
            payTimeoutTimer.Interval = 5000;
        }

        /// <summary>
        /// Init must run before SearchOrders so the first query uses the default range and filters;
        /// the timers start last so polling begins after the grid holds data.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Init();
            SearchOrders();

            orderCheckTimer.Start();
            payTimeoutTimer.Start();

        }

        /// <summary>
        /// ObjectBuilder builds a fresh presenter for each view, and the setter points the
        /// presenter back at this view.
        /// </summary>
        [CreateNew]
        public OrderViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

            /// <summary>
            /// Sets the default range from yesterday 00:00 to today 23:59: if now is the 10th at
            /// 15:00, the range is the 9th 00:00 to the 10th 23:59. The Text strings are parsed by
            /// the pickers, whose custom format is yyyy-MM-dd HH:mm. Only status "0" is ticked
            /// here, both delivery modes are ticked, and the designer ticks both payment boxes.
            /// </summary>
            private void Init()
            {
                dtpBeginTime.Text = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd 00:00");
                dtpEndTime.Text = DateTime.Now.ToString("yyyy-MM-dd 23:59");

                cbOrderStatus0.Checked = true;
                cbOrderDelivery0.Checked = true;
                cbOrderDelivery1.Checked = true;
                // With auto-generation off, only the designer columns appear, and they bind by
                // DataPropertyName. Order grid column 1 must stay Sheet_No for
                // dgOrder_SelectionChanged.
                dgOrder.AutoGenerateColumns = false;
                dgOrderDetail.AutoGenerateColumns = false;
                // A tick is ended into the DataTable at once, so the buttons' Select sees it on the current row too.
                dgOrder.CellValueChanged += (sender, e) => dgOrder.BindingContext[dgOrder.DataSource].EndCurrentEdit();
            }

            /// <summary>
            /// Turns each ticked checkbox into its code. For example, ticking status 0 and 1,
            /// delivery 1 and only the paid box sends ["0","1"], ["1"] and ["1"]. A list with
            /// nothing ticked is passed on empty, and the presenter decides what that means.
            /// </summary>
            private void SearchOrders()
            {
                DateTime beginTime = dtpBeginTime.Value;
                DateTime endTime = dtpEndTime.Value;
                List<string> statusList = new List<string>();
                if (cbOrderStatus0.Checked) statusList.Add("0");
                if (cbOrderStatus1.Checked) statusList.Add("1");
                if (cbOrderStatus2.Checked) statusList.Add("2");
                if (cbOrderStatus9.Checked) statusList.Add("9");
                List<string> deliveryModeList = new List<string>();
                if (cbOrderDelivery0.Checked) deliveryModeList.Add("0");
                if (cbOrderDelivery1.Checked) deliveryModeList.Add("1");
                List<string> payflagList = new List<string>();
                if (cbarrearage.Checked) payflagList.Add("0");
                if (cbaccount.Checked) payflagList.Add("1");
                string keywords = tbKeywords.Text.Trim();
                DataSet ds = Presenter.QueryOrderData(beginTime, endTime, statusList, deliveryModeList,payflagList, keywords);
                // A null DataSet or an empty first table clears both grids. Otherwise only the
                // order grid is rebound, and the detail grid follows through SelectionChanged as
                // the current row changes.
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    dgOrder.DataSource = ds.Tables[0];
                }
                else
                {
                    dgOrder.DataSource = null;
                    dgOrderDetail.DataSource = null;
                }
            }

            private void btnOrderSearch_Click(object sender, EventArgs e)
            {
                SearchOrders();
            }

            /// <summary>
            /// Loads one order's lines and highlights the last line in bold dark orange. Grid rows
            /// match table rows one for one because users cannot add rows and the detail columns
            /// cannot be sorted, so with 4 lines, index 3 is styled.
            /// </summary>
            private void SearchOrderDetail(string sheetNo)
            {
                DataTable dt = Presenter.QueryOrderDetail(sheetNo);
                if (dt.Rows.Count > 0)
                {
                    dgOrderDetail.DataSource = dt;
                    int lastRowIndex = dt.Rows.Count - 1;
                    // The bold font is built from the row's own default style font, and the new
                    // style replaces the row's style object as a whole.
                    Font font = dgOrderDetail.Rows[lastRowIndex].DefaultCellStyle.Font;
                    Font boldFont = new Font(font, FontStyle.Bold);
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    style.Font = boldFont;

                    style.ForeColor = Color.DarkOrange;

                    dgOrderDetail.Rows[lastRowIndex].DefaultCellStyle = style;
                }
                else
                {
                    dgOrderDetail.DataSource = null;
                }
            }

            /// <summary>
            /// Clearing the keyword re-queries at once, so the grid drops any keyword filter
            /// without a second click.
            /// </summary>
            private void btnKeywordsClear_Click(object sender, EventArgs e)
            {
                tbKeywords.Text = "";
                SearchOrders();
            }

            private void dgOrder_SelectionChanged(object sender, EventArgs e)
            {
                // CurrentRow is null while the grid is unbound or empty, and then the detail grid
                // keeps whatever SearchOrders last set.
                if (dgOrder.CurrentRow != null)
                {
                    // Column 0 is the IsChecked checkbox, so index 1 is the Sheet_No column.
                    string sheetNo = dgOrder[1, dgOrder.CurrentRow.Index].Value.ToString();
                    SearchOrderDetail(sheetNo);
                }
            }

            /// <summary>
            /// Changes only the displayed text and leaves the DataTable untouched. Sheet_No is
            /// trimmed of padding, and Amount is shown with two decimals, so 12.5 displays as
            /// "12.50".
            /// </summary>
            private void dgOrder_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
            {
                DataGridView dgView = sender as DataGridView;
                Object obj = e.Value;
                if (dgView.Columns[e.ColumnIndex].DataPropertyName == "Sheet_No")
                {
                    e.Value = obj.ToString().Trim();
                }
                 if (dgView.Columns[e.ColumnIndex].DataPropertyName == "Amount")
                 {
                     e.Value =Convert.ToDouble(obj).ToString("f2");           
                }
            }

            /// <summary>
            /// Copies the "all" box's state to the four status boxes, so unticking it leaves no
            /// status selected. It does not re-query; the search button does that.
            /// </summary>
            private void cbOrderStatusAll_CheckedChanged(object sender, EventArgs e)
            {
                if (cbOrderStatusAll.Checked)
                {
                    cbOrderStatus0.Checked = true;
                    cbOrderStatus1.Checked = true;
                    cbOrderStatus2.Checked = true;
                    cbOrderStatus9.Checked = true;
                }
                else {
                    cbOrderStatus0.Checked = false;
                    cbOrderStatus1.Checked = false;
                    cbOrderStatus2.Checked = false;
                    cbOrderStatus9.Checked = false;
                }
            }

            #region 计时器
            /// <summary>
            /// 检查订单
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void orderCheckTimer_Tick(object sender, EventArgs e)
            {
               
                // Any exception in the poll is discarded, so a failed query shows nothing and the
                // next tick, 5 seconds later, simply tries again.
                try
                {
                   
                    int sheetCount = Presenter.GetNoDealSheetCount();
                    // While unhandled orders remain, the notifier is shown again on every tick.
                    // Its click callback opens the main window and refreshes this grid.
                    if (sheetCount > 0)
                    {
                        string message = string.Format("您有【{0}】条未处理订单，请及时处理。", sheetCount);
                        // The notifier is a form registered in the presenter's WorkItem under
                        // "TaskNotifier" and cast to ITaskNotifier.
                        ITaskNotifier taskNotifier = (ITaskNotifier)Presenter.WorkItem.Items.Get<Form>("TaskNotifier");
                        taskNotifier.Show(message, "", context =>
                        {
                            Presenter.OpenMain();
                            SearchOrders();
                        });

                    }

                    // lastOrderCreateDate is the mark for new orders. Rows returned from it
                    // advance the mark to the last row's CreateDate, so the next tick asks again
                    // only from that point and the sound plays once per batch.
                    DataSet dset = Presenter.QueryBySheetCreateDate(lastOrderCreateDate);
                    if (dset != null && dset.Tables[0].Rows.Count > 0)
                    {
                        // If parsing fails, TryParse sets the mark to DateTime.MinValue.
                        DateTime.TryParse(dset.Tables[0].Rows[dset.Tables[0].Rows.Count - 1]["CreateDate"].ToString(), out lastOrderCreateDate);
                        PlayClock();
                    }
                }
                catch (Exception)
                {
                }              
            }
            private void PlayClock()
            {
                // SoundPlayer.Play plays on another thread and returns at once, so the tick does
                // not wait for the sound.
                newOrderSound.Play();//只播放一次文件
            }
            /// <summary>
            /// Static, so every OrderView instance shares it. It starts at the time the class is
            /// first used, so orders created before then never trigger the sound.
            /// </summary>
            private static DateTime lastOrderCreateDate = DateTime.Now;

            /// <summary>
            /// Static player over the embedded resource stream, shared across instances and never
            /// disposed by Dispose.
            /// </summary>
            private static System.Media.SoundPlayer newOrderSound = new System.Media.SoundPlayer(Properties.Resources.NewOrderSound);


            /// <summary>
            /// Works only when the local setting StartAuto is "1"; Convert.ToString turns a missing
            /// value into "", which does not match.
            /// </summary>
            private void payTimeoutTimer_Tick(object sender, EventArgs e)
            {
                string startAuto = Convert.ToString(Quanerel.MSG.Common.Data.LocalDataStory.Select("StartAuto"));
                if (startAuto == "1")
                {
                    // A missing TimeOutUse converts to 0, which is replaced by 120, so the default
                    // window is two minutes. Each returned row's wxsheetno is passed to
                    // InsertPayFlow one at a time.
                    int seconds = Convert.ToInt32(Quanerel.MSG.Common.Data.LocalDataStory.Select("TimeOutUse"));
                    if (seconds == 0)
                    {
                        seconds = 120;
                    }
                    DataSet dset = Presenter.QueryOnliepaymentFlow(seconds);
                    string wxsheetno;
                    foreach (DataRow dr in dset.Tables[0].Rows)
                    {
                        wxsheetno = dr["wxsheetno"].ToString();
                        Presenter.InsertPayFlow(wxsheetno);
                    }
                }
            }
            #endregion

            /// <summary>
            /// Modifying needs exactly one ticked row with status "0" and DeliveryMode "1". The
            /// checks run in order, so the first failing one's message is the one shown.
            /// </summary>
            private void btnOrderModify_Click(object sender, EventArgs e)
            {
                DataTable dt = dgOrder.DataSource as DataTable;
                if (dt == null)
                {
                    return;
                }
                // The checkbox column writes TrueValue "1" and FalseValue "0" into IsChecked,
                // which is why the filter compares with 1.
                DataRow[] drs = dt.Select("IsChecked = 1");

                if (drs.Length == 0)
                {
                    MessageBoxEx.Show("请选择需要修改的订单！");
                    return;
                }
                else if (drs.Length > 1)
                {
                    MessageBoxEx.Show("订单修改只能选中一条订单数据！");
                    return;
                }
                else if (drs[0]["Status"].ToString() != "0")
                {
                    MessageBoxEx.Show("只能选择状态为【已下单】的订单进行修改操作！");
                    return;
                }
                else if (drs[0]["DeliveryMode"].ToString() != "1")
                {
                    MessageBoxEx.Show("只能选择提货方式为【送货上门】的订单进行修改操作！");
                    return;
                }

                string sheetNo = drs[0]["Sheet_No"].ToString().Trim();

                // Only an OK from the edit dialog triggers a re-query; a cancelled edit leaves the
                // grid as it is.
                if (Presenter.ShowOrderEditView(sheetNo) == DialogResult.OK)
                {
                    SearchOrders();
                }
            }

            /// <summary>
            /// 订单作废
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnOrderCancel_Click(object sender, EventArgs e)
            {
                // Cancels every ticked order. The user confirms first, then the whole batch is
                // refused if any ticked row has status 2, 3, 4 or 9. With three ticked rows, one
                // of them status "2", nothing is sent.
                DataTable dt = dgOrder.DataSource as DataTable;
                if (dt == null)
                {
                    return;
                }
                DataRow[] drs = dt.Select("IsChecked = 1");

                if (drs.Length == 0)
                {
                    MessageBoxEx.Show("请选择需要作废的订单！");
                    return;
                }

                if(MessageBoxEx.Show("您已选择【" + drs.Length + "】条订单，确定要作废吗？","",MessageBoxButtons.OKCancel)!=DialogResult.OK){
                    return;
                }

                foreach (DataRow dr in drs)
                {
                    if (dr["Status"].ToString() == "2" ||dr["Status"].ToString() == "3"||dr["Status"].ToString() == "4"||dr["Status"].ToString() == "9")
                    {
                        MessageBox.Show("只能选择状态为【已下单】或【配送中】的订单进行作废操作！");
                        return;
                    }
                }

                // Sheet_No goes in untrimmed here, unlike in the modify and settle paths.
                List<string> sheetNoList = new List<string>();
                foreach (DataRow dr in drs)
                {
                    sheetNoList.Add(dr["Sheet_No"].ToString());
                }

                try
                {
                    // Success shows only for DialogResult.OK; any other result returns quietly,
                    // and exceptions surface as their message.
                    DialogResult result = Presenter.OrderCancel(sheetNoList);
                    if (result == DialogResult.OK)
                    {
                        MessageBoxEx.Show("操作成功!");
                        SearchOrders();
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                }
            }

            /// <summary>
            /// 送货上门
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnDeliver_Click(object sender, EventArgs e)
            {
                // Delivery needs at least one ticked row but passes the whole bound table, so the
                // presenter receives every row with its IsChecked flags.
                DataTable dt = dgOrder.DataSource as DataTable;
                if (dt == null)
                {
                    return;
                }
                DataRow[] drs = dt.Select("IsChecked = 1");

                if (drs.Length == 0)
                {
                    MessageBoxEx.Show("请选择送货上门的订单！");
                    return;
                }

                try
                {
                    bool result =Presenter.SendTheGoodsTo(dt);
                    if (result)
                    {
                        MessageBoxEx.Show("操作成功!");
                        SearchOrders();
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                }
            }

            /// <summary>
            /// Filled by the PaymentView callback and read after the payment dialog returns OK to
            /// feed LastSaleView's paid, total and change figures.
            /// </summary>
            private PayContext Context { get; set; }
            /// <summary>
            /// 结算
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnSettle_Click(object sender, EventArgs e)
            {
                // Settles exactly one ticked row. Status and payment flag are read fresh from the
                // server through QueryOrderNewFlag, not from the grid, so a change made elsewhere
                // since the last query is seen; column 0 is the status and column 1 the flag.
                DataTable dt = dgOrder.DataSource as DataTable;
                if (dt == null)
                {
                    return;
                }
                DataRow[] drs = dt.Select("IsChecked = 1");

                if (drs.Length == 0)
                {
                    MessageBoxEx.Show("请选择需要结算的订单");
                    return;
                }
                else if (drs.Length > 1)
                {
                    MessageBoxEx.Show("结算只能选中一条订单数据");
                    return;
                }



                string sheetNo = drs[0]["Sheet_No"].ToString();
                string payWay = drs[0]["payway"].ToString();
                string newstatus;
                string newpayflag;
                DataSet dset = Presenter.QueryOrderNewFlag(sheetNo);
                newstatus = dset.Tables[0].Rows[0][0].ToString();
                newpayflag = dset.Tables[0].Rows[0][1].ToString();
                // Only status "0" or "1" may be settled; any other current status stops here.
                if (newstatus != "0" && newstatus != "1")
                {
                    MessageBoxEx.Show("只能选择状态为【已下单】或【配送中】的订单进行结算操作！");
                    return;
                }

                // Unpaid orders ("0") go through the payment dialog for Amount plus DeliveryFee,
                // so 25.5 and 5 give "30.50". Any other flag settles the already-paid order on the
                // server.
                if (newpayflag == "0")
                {
                    string amount = (Convert.ToDouble(drs[0]["Amount"])+Convert.ToDouble(drs[0]["DeliveryFee"])).ToString("f2");
                    Form frmView = Presenter.WorkItem.Items.Get<Form>("PaymentView");
                    ((IPaymentView)frmView).InitData(sheetNo, amount, context =>
                    {
                        this.Context = context;
                    });
                    // The dialog is shown modally with this control as owner. After OK the grid is
                    // refreshed before the last-sale summary appears.
                    if (frmView.ShowDialog(this) == DialogResult.OK)
                    {
                        SearchOrders();
                        Form frmLastView = Presenter.WorkItem.Items.Get<Form>("LastSaleView");
                        ((ILastSaleView)frmLastView).InitData(Context.PayMoney,Context.Total,Context.ReturnAmt);
                        frmLastView.ShowDialog();
                    }
                }
                else
                {
                    string msg;
                    bool flag = Presenter.SettleByPaidOrder(sheetNo, out msg);
                    if (flag)
                    {
                        MessageBoxEx.Show("结算成功");
                    }
                    else
                    {
                        MessageBoxEx.Show("结算失败：" + msg);
                    }
                }
                // Runs on every settle path that gets past the checks, including a failed settle
                // or a cancelled payment, so the grid always shows the server's latest state.
                SearchOrders();
            }

            /// <summary>
            /// 重打印
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void btnPrintAgain_Click(object sender, EventArgs e)
            {
                // Reprints every ticked order. Only failure gets a message, with the presenter's
                // reason; success just refreshes the grid.
                DataTable dt = dgOrder.DataSource as DataTable;
                if (dt == null)
                {
                    return;
                }
                DataRow[] drs = dt.Select("IsChecked = 1");

                if (drs.Length == 0)
                {
                    MessageBoxEx.Show("请选择需要重打印的订单！");
                    return;
                }

                List<string> sheetNoList = new List<string>();
                foreach (DataRow dr in drs)
                {
                    sheetNoList.Add(dr["Sheet_No"].ToString());
                }

                try
                {
                    string msg;
                    bool flag = Presenter.PrintAgain(sheetNoList, out msg);
                    if (flag)
                    {
                        SearchOrders();
                    }
                    else
                    {
                        MessageBoxEx.Show("打印失败：" + msg);
                    }
                }
                catch (Exception ex)
                {
                    MessageBoxEx.Show(ex.Message);
                }
            }

            #region 组件设计器生成的代码

            /// <summary>
            /// Designer container; the timers are not added to it, which is why Dispose frees them
            /// separately.
            /// </summary>
            private IContainer components = null;

            private DataGridView dgOrderDetail;
            private DataGridView dgOrder;
            private GroupBox groupBox3;
            private CheckBox cbaccount;
            private TextBox tbKeywords;
            private CheckBox cbOrderStatusAll;
            private CheckBox cbarrearage;
            private CheckBox cbOrderStatus9;
            private CheckBox cbOrderStatus2;
            private CheckBox cbOrderStatus1;
            private CheckBox cbOrderDelivery1;
            private CheckBox cbOrderDelivery0;
            private CheckBox cbOrderStatus0;
            private DateTimePicker dtpEndTime;
            private DateTimePicker dtpBeginTime;
            private Label label4;
            private Label label11;
            private Label label9;
            private Label label13;
            private Label label6;
            private Label label5;
            private Label label10;
            private Panel panel4;
            private Panel panel1;
            private Panel panel3;
            private Panel panel5;
            private Panel panel2;
            private ButtonEx btnOrderSearch;
            private ButtonEx btnKeywordsClear;
            private ButtonEx btnPrintAgain;
            private ButtonEx btnSettle;
            private ButtonEx btnDeliver;
            private ButtonEx btnOrderCancel;
            private ButtonEx btnOrderModify;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
            private DataGridViewCheckBoxColumn dataGridViewTextBoxColumn1;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
            private DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
            private DataGridViewTextBoxColumn Amount;
            private DataGridViewTextBoxColumn DeliveryFee;
            private DataGridViewTextBoxColumn ContactTel;
            private DataGridViewTextBoxColumn PayMentname;
            private DataGridViewTextBoxColumn PayWayName;
            private DataGridViewTextBoxColumn PayFlagname;
            private DataGridViewTextBoxColumn send_man;
            private DataGridViewTextBoxColumn Address;
            private DataGridViewTextBoxColumn DeliveryDate;
            private DataGridViewTextBoxColumn CardId;
            private DataGridViewTextBoxColumn CreateDate;
            private DataGridViewTextBoxColumn Memo;
            /// <summary>
            /// Both timers belong to this control and live only as long as it.
            /// </summary>
            private Timer orderCheckTimer;
            private Timer payTimeoutTimer;
            private OrderViewPresenter _presenter;

            /// <summary>
            /// Disposing the timers stops their ticks, so no poll runs against a disposed control.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                if (disposing)
                {
                    orderCheckTimer.Dispose();
                    payTimeoutTimer.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Designer layout. panel1 docks top with the filters, panel3 docks bottom with the
            /// buttons, panel5 docks bottom with the detail grid, and panel2 fills the rest with
            /// the order grid. Because panel2 is added first, it is docked last and takes the
            /// remaining space.
            /// </summary>
            private void InitializeComponent()
            {
                DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle11 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle12 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle13 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle14 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle15 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle16 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle17 = new DataGridViewCellStyle();
                DataGridViewCellStyle dataGridViewCellStyle18 = new DataGridViewCellStyle();
                this.dgOrder = new DataGridView();
                this.groupBox3 = new GroupBox();
                this.cbaccount = new CheckBox();
                this.tbKeywords = new TextBox();
                this.cbOrderStatusAll = new CheckBox();
                this.cbarrearage = new CheckBox();
                this.cbOrderStatus9 = new CheckBox();
                this.cbOrderStatus2 = new CheckBox();
                this.cbOrderStatus1 = new CheckBox();
                this.cbOrderDelivery1 = new CheckBox();
                this.cbOrderDelivery0 = new CheckBox();
                this.cbOrderStatus0 = new CheckBox();
                this.dtpEndTime = new DateTimePicker();
                this.dtpBeginTime = new DateTimePicker();
                this.label4 = new Label();
                this.label11 = new Label();
                this.label9 = new Label();
                this.label13 = new Label();
                this.label6 = new Label();
                this.label5 = new Label();
                this.label10 = new Label();
                this.dgOrderDetail = new DataGridView();
                this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn19 = new DataGridViewTextBoxColumn();
                this.panel4 = new Panel();
                this.panel1 = new Panel();
                this.panel3 = new Panel();
                this.panel5 = new Panel();
                this.panel2 = new Panel();
                this.btnPrintAgain = new ButtonEx();
                this.btnSettle = new ButtonEx();
                this.btnDeliver = new ButtonEx();
                this.btnOrderCancel = new ButtonEx();
                this.btnOrderModify = new ButtonEx();
                this.btnKeywordsClear = new ButtonEx();
                this.btnOrderSearch = new ButtonEx();
                this.dataGridViewTextBoxColumn1 = new DataGridViewCheckBoxColumn();
                this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
                this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
                this.Amount = new DataGridViewTextBoxColumn();
                this.DeliveryFee = new DataGridViewTextBoxColumn();
                this.ContactTel = new DataGridViewTextBoxColumn();
                this.PayMentname = new DataGridViewTextBoxColumn();
                this.PayWayName = new DataGridViewTextBoxColumn();
                this.PayFlagname = new DataGridViewTextBoxColumn();
                this.send_man = new DataGridViewTextBoxColumn();
                this.Address = new DataGridViewTextBoxColumn();
                this.DeliveryDate = new DataGridViewTextBoxColumn();
                this.CardId = new DataGridViewTextBoxColumn();
                this.CreateDate = new DataGridViewTextBoxColumn();
                this.Memo = new DataGridViewTextBoxColumn();
                ((ISupportInitialize)(this.dgOrder)).BeginInit();
                this.groupBox3.SuspendLayout();
                ((ISupportInitialize)(this.dgOrderDetail)).BeginInit();
                this.panel4.SuspendLayout();
                this.panel1.SuspendLayout();
                this.panel3.SuspendLayout();
                this.panel5.SuspendLayout();
                this.panel2.SuspendLayout();
                this.SuspendLayout();
                // 
                // dgOrder
                // 
                this.dgOrder.AllowUserToAddRows = false;
                this.dgOrder.AllowUserToDeleteRows = false;
                this.dgOrder.AllowUserToResizeRows = false;
                dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.dgOrder.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
                this.dgOrder.BackgroundColor = Color.White;
                this.dgOrder.BorderStyle = BorderStyle.None;
                dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle2.BackColor = SystemColors.Control;
                dataGridViewCellStyle2.Font = new Font("宋体", 9F);
                dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
                dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
                this.dgOrder.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
                this.dgOrder.ColumnHeadersHeight = 25;
                this.dgOrder.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dgOrder.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn1,
                this.dataGridViewTextBoxColumn2,
                this.dataGridViewTextBoxColumn3,
                this.dataGridViewTextBoxColumn4,
                this.dataGridViewTextBoxColumn5,
                this.Amount,
                this.DeliveryFee,
                this.ContactTel,
                this.PayMentname,
                this.PayWayName,
                this.PayFlagname,
                this.send_man,
                this.Address,
                this.DeliveryDate,
                this.CardId,
                this.CreateDate,
                this.Memo});
                dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle3.BackColor = SystemColors.Window;
                dataGridViewCellStyle3.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                dataGridViewCellStyle3.ForeColor = Color.FromArgb(32, 31, 53);
                dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
                dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
                this.dgOrder.DefaultCellStyle = dataGridViewCellStyle3;
                this.dgOrder.Dock = DockStyle.Fill;
                this.dgOrder.EditMode = DataGridViewEditMode.EditOnF2;
                this.dgOrder.Location = new Point(0, 0);
                this.dgOrder.MultiSelect = false;
                this.dgOrder.Name = "dgOrder";
                this.dgOrder.RowHeadersVisible = false;
                this.dgOrder.RowHeadersWidth = 40;
                this.dgOrder.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.dgOrder.RowTemplate.Height = 23;
                this.dgOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgOrder.Size = new Size(854, 202);
                this.dgOrder.TabIndex = 57;
                this.dgOrder.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dgOrder_CellFormatting);
                this.dgOrder.SelectionChanged += new EventHandler(this.dgOrder_SelectionChanged);
                // 
                // groupBox3
                // 
                this.groupBox3.BackgroundImageLayout = ImageLayout.Stretch;
                this.groupBox3.Controls.Add(this.btnKeywordsClear);
                this.groupBox3.Controls.Add(this.btnOrderSearch);
                this.groupBox3.Controls.Add(this.cbaccount);
                this.groupBox3.Controls.Add(this.tbKeywords);
                this.groupBox3.Controls.Add(this.cbOrderStatusAll);
                this.groupBox3.Controls.Add(this.cbarrearage);
                this.groupBox3.Controls.Add(this.cbOrderStatus9);
                this.groupBox3.Controls.Add(this.cbOrderStatus2);
                this.groupBox3.Controls.Add(this.cbOrderStatus1);
                this.groupBox3.Controls.Add(this.cbOrderDelivery1);
                this.groupBox3.Controls.Add(this.cbOrderDelivery0);
                this.groupBox3.Controls.Add(this.cbOrderStatus0);
                this.groupBox3.Controls.Add(this.dtpEndTime);
                this.groupBox3.Controls.Add(this.dtpBeginTime);
                this.groupBox3.Controls.Add(this.label4);
                this.groupBox3.Controls.Add(this.label11);
                this.groupBox3.Controls.Add(this.label9);
                this.groupBox3.Controls.Add(this.label13);
                this.groupBox3.Controls.Add(this.label6);
                this.groupBox3.Controls.Add(this.label5);
                this.groupBox3.Controls.Add(this.label10);
                this.groupBox3.Dock = DockStyle.Fill;
                this.groupBox3.FlatStyle = FlatStyle.Flat;
                this.groupBox3.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.groupBox3.ForeColor = SystemColors.ControlText;
                this.groupBox3.Location = new Point(0, 0);
                this.groupBox3.Margin = new Padding(0);
                this.groupBox3.Name = "groupBox3";
                this.groupBox3.RightToLeft = RightToLeft.No;
                this.groupBox3.Size = new Size(854, 136);
                this.groupBox3.TabIndex = 2;
                this.groupBox3.TabStop = false;
                this.groupBox3.Text = "检索条件";
                // 
                // cbaccount
                // 
                this.cbaccount.AutoSize = true;
                this.cbaccount.Checked = true;
                this.cbaccount.CheckState = CheckState.Checked;
                this.cbaccount.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.cbaccount.Location = new Point(385, 79);
                this.cbaccount.Name = "cbaccount";
                this.cbaccount.Size = new Size(60, 16);
                this.cbaccount.TabIndex = 45;
                this.cbaccount.Text = "已支付";
                this.cbaccount.UseVisualStyleBackColor = true;
                // 
                // tbKeywords
                // 
                this.tbKeywords.BorderStyle = BorderStyle.FixedSingle;
                this.tbKeywords.Font = new Font("宋体", 9F);
                this.tbKeywords.Location = new Point(106, 106);
                this.tbKeywords.Name = "tbKeywords";
                this.tbKeywords.Size = new Size(206, 21);
                this.tbKeywords.TabIndex = 0;
                // 
                // cbOrderStatusAll
                // 
                this.cbOrderStatusAll.AutoSize = true;
                this.cbOrderStatusAll.Font = new Font("宋体", 9F);
                this.cbOrderStatusAll.Location = new Point(386, 53);
                this.cbOrderStatusAll.Name = "cbOrderStatusAll";
                this.cbOrderStatusAll.Size = new Size(48, 16);
                this.cbOrderStatusAll.TabIndex = 43;
                this.cbOrderStatusAll.Text = "全部";
                this.cbOrderStatusAll.UseVisualStyleBackColor = true;
                this.cbOrderStatusAll.CheckedChanged += new EventHandler(this.cbOrderStatusAll_CheckedChanged);
                // 
                // cbarrearage
                // 
                this.cbarrearage.AutoSize = true;
                this.cbarrearage.Checked = true;
                this.cbarrearage.CheckState = CheckState.Checked;
                this.cbarrearage.Font = new Font("宋体", 9F);
                this.cbarrearage.Location = new Point(318, 80);
                this.cbarrearage.Name = "cbarrearage";
                this.cbarrearage.Size = new Size(60, 16);
                this.cbarrearage.TabIndex = 43;
                this.cbarrearage.Text = "未支付";
                this.cbarrearage.UseVisualStyleBackColor = true;
                // 
                // cbOrderStatus9
                // 
                this.cbOrderStatus9.AutoSize = true;
                this.cbOrderStatus9.Font = new Font("宋体", 9F);
                this.cbOrderStatus9.Location = new Point(320, 53);
                this.cbOrderStatus9.Name = "cbOrderStatus9";
                this.cbOrderStatus9.Size = new Size(60, 16);
                this.cbOrderStatus9.TabIndex = 43;
                this.cbOrderStatus9.Text = "已作废";
                this.cbOrderStatus9.UseVisualStyleBackColor = true;
                // 
                // cbOrderStatus2
                // 
                this.cbOrderStatus2.AutoSize = true;
                this.cbOrderStatus2.Font = new Font("宋体", 9F);
                this.cbOrderStatus2.Location = new Point(252, 53);
                this.cbOrderStatus2.Name = "cbOrderStatus2";
                this.cbOrderStatus2.Size = new Size(60, 16);
                this.cbOrderStatus2.TabIndex = 43;
                this.cbOrderStatus2.Text = "已完成";
                this.cbOrderStatus2.UseVisualStyleBackColor = true;
                // 
                // cbOrderStatus1
                // 
                this.cbOrderStatus1.AutoSize = true;
                this.cbOrderStatus1.Font = new Font("宋体", 9F);
                this.cbOrderStatus1.Location = new Point(184, 53);
                this.cbOrderStatus1.Name = "cbOrderStatus1";
                this.cbOrderStatus1.Size = new Size(60, 16);
                this.cbOrderStatus1.TabIndex = 43;
                this.cbOrderStatus1.Text = "配送中";
                this.cbOrderStatus1.UseVisualStyleBackColor = true;
                // 
                // cbOrderDelivery1
                // 
                this.cbOrderDelivery1.AutoSize = true;
                this.cbOrderDelivery1.Font = new Font("宋体", 9F);
                this.cbOrderDelivery1.Location = new Point(184, 81);
                this.cbOrderDelivery1.Name = "cbOrderDelivery1";
                this.cbOrderDelivery1.Size = new Size(72, 16);
                this.cbOrderDelivery1.TabIndex = 43;
                this.cbOrderDelivery1.Text = "送货上门";
                this.cbOrderDelivery1.UseVisualStyleBackColor = true;
                // 
                // cbOrderDelivery0
                // 
                this.cbOrderDelivery0.AutoSize = true;
                this.cbOrderDelivery0.Font = new Font("宋体", 9F);
                this.cbOrderDelivery0.Location = new Point(109, 81);
                this.cbOrderDelivery0.Name = "cbOrderDelivery0";
                this.cbOrderDelivery0.Size = new Size(72, 16);
                this.cbOrderDelivery0.TabIndex = 43;
                this.cbOrderDelivery0.Text = "门店自提";
                this.cbOrderDelivery0.UseVisualStyleBackColor = true;
                // 
                // cbOrderStatus0
                // 
                this.cbOrderStatus0.AutoSize = true;
                this.cbOrderStatus0.Font = new Font("宋体", 9F);
                this.cbOrderStatus0.Location = new Point(109, 53);
                this.cbOrderStatus0.Name = "cbOrderStatus0";
                this.cbOrderStatus0.Size = new Size(60, 16);
                this.cbOrderStatus0.TabIndex = 43;
                this.cbOrderStatus0.Text = "已下单";
                this.cbOrderStatus0.UseVisualStyleBackColor = true;
                // 
                // dtpEndTime
                // 
                this.dtpEndTime.CalendarFont = new Font("宋体", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.dtpEndTime.CustomFormat = "yyyy-MM-dd HH:mm";
                this.dtpEndTime.Font = new Font("宋体", 9F);
                this.dtpEndTime.Format = DateTimePickerFormat.Custom;
                this.dtpEndTime.Location = new Point(283, 22);
                this.dtpEndTime.Name = "dtpEndTime";
                this.dtpEndTime.Size = new Size(138, 21);
                this.dtpEndTime.TabIndex = 42;
                this.dtpEndTime.Value = new DateTime(2014, 10, 22, 16, 52, 28, 0);
                // 
                // dtpBeginTime
                // 
                this.dtpBeginTime.CalendarFont = new Font("宋体", 9F);
                this.dtpBeginTime.CustomFormat = "yyyy-MM-dd HH:mm";
                this.dtpBeginTime.Font = new Font("宋体", 9F);
                this.dtpBeginTime.Format = DateTimePickerFormat.Custom;
                this.dtpBeginTime.Location = new Point(106, 22);
                this.dtpBeginTime.Margin = new Padding(3, 0, 3, 0);
                this.dtpBeginTime.Name = "dtpBeginTime";
                this.dtpBeginTime.Size = new Size(138, 21);
                this.dtpBeginTime.TabIndex = 41;
                this.dtpBeginTime.Value = new DateTime(2014, 10, 22, 10, 29, 58, 0);
                // 
                // label4
                // 
                this.label4.AutoSize = true;
                this.label4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.label4.Location = new Point(36, 54);
                this.label4.Name = "label4";
                this.label4.Size = new Size(65, 12);
                this.label4.TabIndex = 40;
                this.label4.Text = "订单状态：";
                // 
                // label11
                // 
                this.label11.AutoSize = true;
                this.label11.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.label11.Location = new Point(384, 109);
                this.label11.Name = "label11";
                this.label11.Size = new Size(389, 12);
                this.label11.TabIndex = 38;
                this.label11.Text = "（支持：微信单号、会员卡号、联系人、顾客电话、送货地址、送货人）";
                // 
                // label9
                // 
                this.label9.AutoSize = true;
                this.label9.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.label9.Location = new Point(36, 109);
                this.label9.Name = "label9";
                this.label9.Size = new Size(65, 12);
                this.label9.TabIndex = 38;
                this.label9.Text = "模糊查询：";
                // 
                // label13
                // 
                this.label13.AutoSize = true;
                this.label13.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.label13.Location = new Point(257, 81);
                this.label13.Name = "label13";
                this.label13.Size = new Size(65, 12);
                this.label13.TabIndex = 38;
                this.label13.Text = "付款状态：";
                // 
                // label6
                // 
                this.label6.AutoSize = true;
                this.label6.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.label6.Location = new Point(36, 81);
                this.label6.Name = "label6";
                this.label6.Size = new Size(65, 12);
                this.label6.TabIndex = 38;
                this.label6.Text = "送货方式：";
                // 
                // label5
                // 
                this.label5.AutoSize = true;
                this.label5.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.label5.Location = new Point(255, 26);
                this.label5.Name = "label5";
                this.label5.Size = new Size(17, 12);
                this.label5.TabIndex = 31;
                this.label5.Text = "到";
                // 
                // label10
                // 
                this.label10.AutoSize = true;
                this.label10.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.label10.Location = new Point(36, 25);
                this.label10.Name = "label10";
                this.label10.Size = new Size(65, 12);
                this.label10.TabIndex = 31;
                this.label10.Text = "下单时间：";
                // 
                // dgOrderDetail
                // 
                this.dgOrderDetail.AllowUserToAddRows = false;
                this.dgOrderDetail.AllowUserToDeleteRows = false;
                this.dgOrderDetail.AllowUserToResizeRows = false;
                dataGridViewCellStyle4.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.dgOrderDetail.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
                this.dgOrderDetail.BackgroundColor = Color.White;
                this.dgOrderDetail.BorderStyle = BorderStyle.None;
                dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle5.BackColor = SystemColors.Control;
                dataGridViewCellStyle5.Font = new Font("宋体", 9F);
                dataGridViewCellStyle5.ForeColor = SystemColors.WindowText;
                dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
                this.dgOrderDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
                this.dgOrderDetail.ColumnHeadersHeight = 25;
                this.dgOrderDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                this.dgOrderDetail.Columns.AddRange(new DataGridViewColumn[] {
                this.dataGridViewTextBoxColumn6,
                this.dataGridViewTextBoxColumn7,
                this.dataGridViewTextBoxColumn8,
                this.dataGridViewTextBoxColumn9,
                this.dataGridViewTextBoxColumn10,
                this.dataGridViewTextBoxColumn11,
                this.dataGridViewTextBoxColumn19});
                dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dataGridViewCellStyle6.BackColor = SystemColors.Window;
                dataGridViewCellStyle6.Font = new Font("宋体", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                dataGridViewCellStyle6.ForeColor = Color.FromArgb(32, 31, 53);
                dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
                dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
                dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
                this.dgOrderDetail.DefaultCellStyle = dataGridViewCellStyle6;
                this.dgOrderDetail.Dock = DockStyle.Fill;
                this.dgOrderDetail.Location = new Point(0, 0);
                this.dgOrderDetail.Name = "dgOrderDetail";
                this.dgOrderDetail.RowHeadersVisible = false;
                this.dgOrderDetail.RowHeadersWidth = 40;
                this.dgOrderDetail.RowTemplate.DefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
                this.dgOrderDetail.RowTemplate.Height = 23;
                this.dgOrderDetail.RowTemplate.ReadOnly = true;
                this.dgOrderDetail.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.dgOrderDetail.Size = new Size(854, 121);
                this.dgOrderDetail.TabIndex = 58;
                // 
                // dataGridViewTextBoxColumn6
                // 
                this.dataGridViewTextBoxColumn6.DataPropertyName = "Sequence";
                dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
                this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle7;
                this.dataGridViewTextBoxColumn6.HeaderText = "序号";
                this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
                this.dataGridViewTextBoxColumn6.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dataGridViewTextBoxColumn6.Width = 40;
                // 
                // dataGridViewTextBoxColumn7
                // 
                this.dataGridViewTextBoxColumn7.DataPropertyName = "ItemNo";
                this.dataGridViewTextBoxColumn7.HeaderText = "商品编码";
                this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
                this.dataGridViewTextBoxColumn7.SortMode = DataGridViewColumnSortMode.NotSortable;
                // 
                // dataGridViewTextBoxColumn8
                // 
                this.dataGridViewTextBoxColumn8.DataPropertyName = "ItemName";
                this.dataGridViewTextBoxColumn8.HeaderText = "商品名称";
                this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
                this.dataGridViewTextBoxColumn8.Resizable = DataGridViewTriState.True;
                this.dataGridViewTextBoxColumn8.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dataGridViewTextBoxColumn8.Width = 150;
                // 
                // dataGridViewTextBoxColumn9
                // 
                this.dataGridViewTextBoxColumn9.DataPropertyName = "SaleQty";
                dataGridViewCellStyle8.Format = "0";
                dataGridViewCellStyle8.NullValue = null;
                this.dataGridViewTextBoxColumn9.DefaultCellStyle = dataGridViewCellStyle8;
                this.dataGridViewTextBoxColumn9.HeaderText = "数量";
                this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
                this.dataGridViewTextBoxColumn9.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dataGridViewTextBoxColumn9.Width = 80;
                // 
                // dataGridViewTextBoxColumn10
                // 
                this.dataGridViewTextBoxColumn10.DataPropertyName = "SalePrice";
                dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewCellStyle9.Format = "0.00";
                this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle9;
                this.dataGridViewTextBoxColumn10.HeaderText = "售价";
                this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
                this.dataGridViewTextBoxColumn10.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dataGridViewTextBoxColumn10.Width = 80;
                // 
                // dataGridViewTextBoxColumn11
                // 
                this.dataGridViewTextBoxColumn11.DataPropertyName = "SaleAmt";
                dataGridViewCellStyle10.Alignment = DataGridViewContentAlignment.MiddleRight;
                dataGridViewCellStyle10.Format = "0.00";
                this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle10;
                this.dataGridViewTextBoxColumn11.HeaderText = "金额";
                this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
                this.dataGridViewTextBoxColumn11.SortMode = DataGridViewColumnSortMode.NotSortable;
                this.dataGridViewTextBoxColumn11.Width = 80;
                // 
                // dataGridViewTextBoxColumn19
                // 
                this.dataGridViewTextBoxColumn19.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                this.dataGridViewTextBoxColumn19.DataPropertyName = "Memo";
                dataGridViewCellStyle11.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle11;
                this.dataGridViewTextBoxColumn19.HeaderText = "备注";
                this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
                this.dataGridViewTextBoxColumn19.SortMode = DataGridViewColumnSortMode.NotSortable;
                // 
                // panel4
                // 
                this.panel4.BackColor = Color.Lavender;
                this.panel4.Controls.Add(this.btnPrintAgain);
                this.panel4.Controls.Add(this.btnSettle);
                this.panel4.Controls.Add(this.btnDeliver);
                this.panel4.Controls.Add(this.btnOrderCancel);
                this.panel4.Controls.Add(this.btnOrderModify);
                this.panel4.Dock = DockStyle.Fill;
                this.panel4.Location = new Point(0, 0);
                this.panel4.Name = "panel4";
                this.panel4.Size = new Size(854, 51);
                this.panel4.TabIndex = 59;
                // 
                // panel1
                // 
                this.panel1.Controls.Add(this.groupBox3);
                this.panel1.Dock = DockStyle.Top;
                this.panel1.Location = new Point(0, 0);
                this.panel1.Name = "panel1";
                this.panel1.Size = new Size(854, 136);
                this.panel1.TabIndex = 48;
                // 
                // panel3
                // 
                this.panel3.Controls.Add(this.panel4);
                this.panel3.Dock = DockStyle.Bottom;
                this.panel3.Location = new Point(0, 459);
                this.panel3.Name = "panel3";
                this.panel3.Size = new Size(854, 51);
                this.panel3.TabIndex = 50;
                // 
                // panel5
                // 
                this.panel5.Controls.Add(this.dgOrderDetail);
                this.panel5.Dock = DockStyle.Bottom;
                this.panel5.Location = new Point(0, 338);
                this.panel5.Name = "panel5";
                this.panel5.Size = new Size(854, 121);
                this.panel5.TabIndex = 51;
                // 
                // panel2
                // 
                this.panel2.Controls.Add(this.dgOrder);
                this.panel2.Dock = DockStyle.Fill;
                this.panel2.Location = new Point(0, 136);
                this.panel2.Name = "panel2";
                this.panel2.Size = new Size(854, 202);
                this.panel2.TabIndex = 58;
                // 
                // btnPrintAgain
                // 
                this.btnPrintAgain.BackColor = Color.Transparent;
                this.btnPrintAgain.BaseColor = Color.FromArgb(88, 121, 187);
                this.btnPrintAgain.BorderColor = Color.Transparent;
                this.btnPrintAgain.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.btnPrintAgain.ForeColor = SystemColors.ButtonFace;
                this.btnPrintAgain.Location = new Point(602, 10);
                this.btnPrintAgain.Name = "btnPrintAgain";
                this.btnPrintAgain.Size = new Size(92, 33);
                this.btnPrintAgain.TabIndex = 52;
                this.btnPrintAgain.Text = "重打印";
                this.btnPrintAgain.UseVisualStyleBackColor = false;
                this.btnPrintAgain.Click += new EventHandler(this.btnPrintAgain_Click);
                // 
                // btnSettle
                // 
                this.btnSettle.BackColor = Color.Transparent;
                this.btnSettle.BaseColor = Color.FromArgb(88, 121, 187);
                this.btnSettle.BorderColor = Color.Transparent;
                this.btnSettle.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.btnSettle.ForeColor = SystemColors.ButtonFace;
                this.btnSettle.Location = new Point(478, 10);
                this.btnSettle.Name = "btnSettle";
                this.btnSettle.Size = new Size(92, 33);
                this.btnSettle.TabIndex = 51;
                this.btnSettle.Text = "结算";
                this.btnSettle.UseVisualStyleBackColor = false;
                this.btnSettle.Click += new EventHandler(this.btnSettle_Click);
                // 
                // btnDeliver
                // 
                this.btnDeliver.BackColor = Color.Transparent;
                this.btnDeliver.BaseColor = Color.FromArgb(88, 121, 187);
                this.btnDeliver.BorderColor = Color.Transparent;
                this.btnDeliver.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.btnDeliver.ForeColor = SystemColors.ButtonFace;
                this.btnDeliver.Location = new Point(354, 10);
                this.btnDeliver.Name = "btnDeliver";
                this.btnDeliver.Size = new Size(92, 33);
                this.btnDeliver.TabIndex = 50;
                this.btnDeliver.Text = "送货上门";
                this.btnDeliver.UseVisualStyleBackColor = false;
                this.btnDeliver.Click += new EventHandler(this.btnDeliver_Click);
                // 
                // btnOrderCancel
                // 
                this.btnOrderCancel.BackColor = Color.Transparent;
                this.btnOrderCancel.BaseColor = Color.FromArgb(88, 121, 187);
                this.btnOrderCancel.BorderColor = Color.Transparent;
                this.btnOrderCancel.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.btnOrderCancel.ForeColor = SystemColors.ButtonFace;
                this.btnOrderCancel.Location = new Point(230, 10);
                this.btnOrderCancel.Name = "btnOrderCancel";
                this.btnOrderCancel.Size = new Size(92, 33);
                this.btnOrderCancel.TabIndex = 49;
                this.btnOrderCancel.Text = "订单作废";
                this.btnOrderCancel.UseVisualStyleBackColor = false;
                this.btnOrderCancel.Click += new EventHandler(this.btnOrderCancel_Click);
                // 
                // btnOrderModify
                // 
                this.btnOrderModify.BackColor = Color.Transparent;
                this.btnOrderModify.BaseColor = Color.FromArgb(88, 121, 187);
                this.btnOrderModify.BorderColor = Color.Transparent;
                this.btnOrderModify.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.btnOrderModify.ForeColor = SystemColors.ButtonFace;
                this.btnOrderModify.Location = new Point(106, 10);
                this.btnOrderModify.Name = "btnOrderModify";
                this.btnOrderModify.Size = new Size(92, 33);
                this.btnOrderModify.TabIndex = 48;
                this.btnOrderModify.Text = "订单修改";
                this.btnOrderModify.UseVisualStyleBackColor = false;
                this.btnOrderModify.Click += new EventHandler(this.btnOrderModify_Click);
                // 
                // btnKeywordsClear
                // 
                this.btnKeywordsClear.BackColor = Color.Transparent;
                this.btnKeywordsClear.BaseColor = Color.FromArgb(88, 121, 187);
                this.btnKeywordsClear.BorderColor = Color.Transparent;
                this.btnKeywordsClear.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.btnKeywordsClear.ForeColor = SystemColors.ButtonFace;
                this.btnKeywordsClear.Location = new Point(318, 100);
                this.btnKeywordsClear.Name = "btnKeywordsClear";
                this.btnKeywordsClear.Size = new Size(62, 30);
                this.btnKeywordsClear.TabIndex = 47;
                this.btnKeywordsClear.Text = "清空";
                this.btnKeywordsClear.UseVisualStyleBackColor = false;
                this.btnKeywordsClear.Click += new EventHandler(this.btnKeywordsClear_Click);
                // 
                // btnOrderSearch
                // 
                this.btnOrderSearch.BackColor = Color.Transparent;
                this.btnOrderSearch.BaseColor = Color.FromArgb(88, 121, 187);
                this.btnOrderSearch.BorderColor = Color.Transparent;
                this.btnOrderSearch.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
                this.btnOrderSearch.ForeColor = SystemColors.ButtonFace;
                this.btnOrderSearch.Location = new Point(494, 45);
                this.btnOrderSearch.Name = "btnOrderSearch";
                this.btnOrderSearch.Size = new Size(65, 30);
                this.btnOrderSearch.TabIndex = 46;
                this.btnOrderSearch.Text = "查询";
                this.btnOrderSearch.UseVisualStyleBackColor = false;
                this.btnOrderSearch.Click += new EventHandler(this.btnOrderSearch_Click);
                // 
                // dataGridViewTextBoxColumn1
                // 
                this.dataGridViewTextBoxColumn1.DataPropertyName = "IsChecked";
                this.dataGridViewTextBoxColumn1.FalseValue = "0";
                this.dataGridViewTextBoxColumn1.HeaderText = "选择";
                this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
                this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
                this.dataGridViewTextBoxColumn1.TrueValue = "1";
                this.dataGridViewTextBoxColumn1.Width = 40;
                // 
                // dataGridViewTextBoxColumn2
                // 
                this.dataGridViewTextBoxColumn2.DataPropertyName = "Sheet_No";
                dataGridViewCellStyle12.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle12;
                this.dataGridViewTextBoxColumn2.HeaderText = "微信单号";
                this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
                this.dataGridViewTextBoxColumn2.ReadOnly = true;
                this.dataGridViewTextBoxColumn2.Width = 160;
                // 
                // dataGridViewTextBoxColumn3
                // 
                this.dataGridViewTextBoxColumn3.DataPropertyName = "Linkman";
                this.dataGridViewTextBoxColumn3.HeaderText = "联系人";
                this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
                this.dataGridViewTextBoxColumn3.ReadOnly = true;
                this.dataGridViewTextBoxColumn3.Width = 80;
                // 
                // dataGridViewTextBoxColumn4
                // 
                this.dataGridViewTextBoxColumn4.DataPropertyName = "DeliveryName";
                dataGridViewCellStyle13.NullValue = null;
                this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle13;
                this.dataGridViewTextBoxColumn4.HeaderText = "送货方式";
                this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
                this.dataGridViewTextBoxColumn4.ReadOnly = true;
                this.dataGridViewTextBoxColumn4.Width = 60;
                // 
                // dataGridViewTextBoxColumn5
                // 
                this.dataGridViewTextBoxColumn5.DataPropertyName = "StatusName";
                this.dataGridViewTextBoxColumn5.HeaderText = "订单状态";
                this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
                this.dataGridViewTextBoxColumn5.ReadOnly = true;
                this.dataGridViewTextBoxColumn5.Width = 60;
                // 
                // Amount
                // 
                this.Amount.DataPropertyName = "Amount";
                dataGridViewCellStyle14.Alignment = DataGridViewContentAlignment.MiddleRight;
                this.Amount.DefaultCellStyle = dataGridViewCellStyle14;
                this.Amount.HeaderText = "金额";
                this.Amount.Name = "Amount";
                this.Amount.ReadOnly = true;
                this.Amount.Width = 70;
                // 
                // DeliveryFee
                // 
                this.DeliveryFee.DataPropertyName = "DeliveryFee";
                this.DeliveryFee.HeaderText = "运费";
                this.DeliveryFee.Name = "DeliveryFee";
                this.DeliveryFee.ReadOnly = true;
                this.DeliveryFee.Width = 50;
                // 
                // ContactTel
                // 
                this.ContactTel.DataPropertyName = "ContactTel";
                this.ContactTel.HeaderText = "顾客电话";
                this.ContactTel.Name = "ContactTel";
                this.ContactTel.ReadOnly = true;
                this.ContactTel.Width = 80;
                // 
                // PayMentname
                // 
                this.PayMentname.DataPropertyName = "PayMentname";
                this.PayMentname.HeaderText = "支付方式";
                this.PayMentname.Name = "PayMentname";
                this.PayMentname.ReadOnly = true;
                // 
                // PayWayName
                // 
                this.PayWayName.DataPropertyName = "PayWayName";
                this.PayWayName.HeaderText = "付款方式";
                this.PayWayName.Name = "PayWayName";
                this.PayWayName.ReadOnly = true;
                this.PayWayName.Width = 70;
                // 
                // PayFlagname
                // 
                this.PayFlagname.DataPropertyName = "PayFlagname";
                this.PayFlagname.HeaderText = "付款状态";
                this.PayFlagname.Name = "PayFlagname";
                this.PayFlagname.ReadOnly = true;
                // 
                // send_man
                // 
                this.send_man.DataPropertyName = "SendmanName";
                this.send_man.HeaderText = "送货人";
                this.send_man.Name = "send_man";
                this.send_man.ReadOnly = true;
                this.send_man.Width = 60;
                // 
                // Address
                // 
                this.Address.DataPropertyName = "Address";
                dataGridViewCellStyle15.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.Address.DefaultCellStyle = dataGridViewCellStyle15;
                this.Address.HeaderText = "送货地址";
                this.Address.Name = "Address";
                this.Address.ReadOnly = true;
                this.Address.Width = 220;
                // 
                // DeliveryDate
                // 
                this.DeliveryDate.DataPropertyName = "DeliveryDate";
                dataGridViewCellStyle16.Format = "yyyy-MM-dd HH:mm";
                this.DeliveryDate.DefaultCellStyle = dataGridViewCellStyle16;
                this.DeliveryDate.HeaderText = "送货时间";
                this.DeliveryDate.Name = "DeliveryDate";
                this.DeliveryDate.ReadOnly = true;
                this.DeliveryDate.Width = 110;
                // 
                // CardId
                // 
                this.CardId.DataPropertyName = "CardId";
                this.CardId.HeaderText = "会员卡号";
                this.CardId.Name = "CardId";
                this.CardId.ReadOnly = true;
                this.CardId.Width = 80;
                // 
                // CreateDate
                // 
                this.CreateDate.DataPropertyName = "CreateDate";
                dataGridViewCellStyle17.Format = "yyyy-MM-dd HH:mm";
                this.CreateDate.DefaultCellStyle = dataGridViewCellStyle17;
                this.CreateDate.HeaderText = "创建时间";
                this.CreateDate.Name = "CreateDate";
                this.CreateDate.ReadOnly = true;
                this.CreateDate.Width = 110;
                // 
                // Memo
                // 
                this.Memo.DataPropertyName = "Memo";
                dataGridViewCellStyle18.Alignment = DataGridViewContentAlignment.MiddleLeft;
                this.Memo.DefaultCellStyle = dataGridViewCellStyle18;
                this.Memo.HeaderText = "备注";
                this.Memo.Name = "Memo";
                this.Memo.ReadOnly = true;
                this.Memo.Width = 220;
                // 
                // OrderView
                // 
                this.AutoScaleDimensions = new SizeF(6F, 12F);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.Controls.Add(this.panel2);
                this.Controls.Add(this.panel5);
                this.Controls.Add(this.panel3);
                this.Controls.Add(this.panel1);
                this.Name = "OrderView";
                this.Size = new Size(854, 510);
                ((ISupportInitialize)(this.dgOrder)).EndInit();
                this.groupBox3.ResumeLayout(false);
                this.groupBox3.PerformLayout();
                ((ISupportInitialize)(this.dgOrderDetail)).EndInit();
                this.panel4.ResumeLayout(false);
                this.panel1.ResumeLayout(false);
                this.panel3.ResumeLayout(false);
                this.panel5.ResumeLayout(false);
                this.panel2.ResumeLayout(false);
                this.ResumeLayout(false);
            }

            #endregion
        
    }
}
