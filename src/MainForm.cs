/*
 * Runs the application's main window. The constructor builds a status strip of three
 * icon-and-label pairs and starts two System.Timers timers: one fetches marketing data every
 * minute, the other polls queued payment queries every five seconds. OnLoad fills the expiry and
 * organization texts, starts three endless background loops and starts the scheduler server. Each
 * loop calls one controller check (database, network or service), updates its icon and label, and
 * sets an AppData flag that other code reads; IsOnline, for example, gates the payment poll.
 * Closing either hides the window to the tray icon or calls Exit, which clears fromStatus, stops
 * both timers, logs out and stops the server.
 */
#region Using Directives
using Quanerel.MSG.Assistant.Properties;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx;
using Quanerel.MSG.Models;
using Quanerel.MSG.Business;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.WinForms;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI;
using Quanerel.O2O.Core;
using Quanerel.MSG.Business.Jobs;
using System.Net.NetworkInformation;
using System.Timers;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Common.Factorys;

#endregion

namespace Quanerel.MSG.Assistant
{
    public class MainForm : ParentForm, IMainView
    {
        /// <summary>
        /// Wraps the window's system menu; it is created in OnCreateControl and adds the separator
        /// and the About entry there.
        /// </summary>
        private WinForm.UI.Controls.FormEx.SystemMenuNativeWindow _systemMenuNativeWindow;
        /// <summary>
        /// Shared logger, written by the marketing timer and the payment query when they catch an
        /// exception, and by Query for the queue count.
        /// </summary>
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        private MainController controller;
        /// <summary>
        /// The [CreateNew] attribute has the ObjectBuilder container build a new MainController and
        /// assign it here. The getter is private, so only this form reads it.
        /// </summary>
        [CreateNew]
        public MainController Controller { private get => controller; set => controller = value; }

        /// <summary>
        /// Fires every 60 seconds on a thread-pool thread and calls maketingTime_Elapsed; stopped
        /// in Exit.
        /// </summary>
        private System.Timers.Timer maketingTime = null;  // 广告时间
        /// <summary>
        /// Fires every 5 seconds and drives the payment query poll; stopped in Exit.
        /// </summary>
        private System.Timers.Timer queryTimer = null;  // 消息处理定时器
        /// <summary>
        /// Loop condition for all three check loops; it is true from construction until Exit sets
        /// it false.
        /// </summary>
        bool fromStatus = true;//状态

        /// <summary>
        /// Built when the field is initialized, then initialized and started in OnLoad and stopped
        /// in Exit.
        /// </summary>
        private QuartzServer qzServer = QuartzServerFactory.CreateServer();  // 定时器服务

        public Form Self { get { return this; } }

        /// <summary>
        /// ToolStripPanel 状态区域
        /// </summary>
        private StatusStrip stateTool;

        /// <summary>
        /// 显示图标
        /// </summary>
        private UI.Controls.ToolStripImageBoxEx tsibServiceCheck;

        #region 检查状态
        /// <summary>
        /// 服务端连接 检查状态图标
        /// </summary>
        private UI.Controls.ToolStripImageBoxEx tsibDatabaseConnection;
        /// <summary>
        /// 网络连接 检查状态图标 
        /// </summary>
        private UI.Controls.ToolStripImageBoxEx tsibIntenetCheck;
        #endregion

        #region 显示日志

        /// <summary>
        /// 服务侦测 日志显示
        /// </summary>
        private ToolStripStatusLabel tsibTextServiceCheck;
        /// <summary>
        /// Text partner of tsibDatabaseConnection; it starts red and is rewritten by the database
        /// check loop through setLabelText.
        /// </summary>
        private ToolStripStatusLabel tsibTextDatabaseConnection;
        /// <summary>
        /// Text partner of tsibIntenetCheck; it is rewritten by the network check loop.
        /// </summary>
        private ToolStripStatusLabel tsibTextIntenetCheck;
        #endregion

        private Panel panel2;
        /// <summary>
        /// Tray icon; it is shown only when the window is hidden by OnMinimizeBox, and is hidden
        /// and disposed in Exit.
        /// </summary>
        private NotifyIcon NIoc;
        private ContextMenuStrip CMS;
        private ToolStripMenuItem tsmOpen;
        private ToolStripMenuItem tmsExit;
        /// <summary>
        /// System drop-down menu holding the About item; InitializeComponent assigns it to
        /// DropDownMenuStrip.
        /// </summary>
        private ContextMenuStrip cmsSystem;
        private ToolStripMenuItem tsmiAbout;
        /// <summary>
        /// Set by Query while it runs and cleared in its finally block, so a 5-second tick that
        /// arrives during a slow query returns at once.
        /// </summary>
        private bool queryTimerIsBusy = false;

        /// <summary>
        /// Initializes a new instance of the MainForm class
        /// </summary>
        public MainForm()
        {
            // InitializeComponent runs first, so the title it sets is replaced by the Text
            // assignment below.
            InitializeComponent();
            #region init
            this.MainWorkspaceName = "MainWorkspace";
            this.Text = "云启-通讯助手";

            // 是否显示组织
            ShowOrgan = true;

            // The status strip and its items are built here rather than in InitializeComponent and
            // are placed in the base form's StatePanel further down.
            this.stateTool = new StatusStrip();

            this.tsibDatabaseConnection = new UI.Controls.ToolStripImageBoxEx();
            this.tsibTextDatabaseConnection = new ToolStripStatusLabel();

            this.tsibServiceCheck = new UI.Controls.ToolStripImageBoxEx();
            this.tsibTextServiceCheck = new ToolStripStatusLabel();

            this.tsibIntenetCheck = new UI.Controls.ToolStripImageBoxEx();
            this.tsibTextIntenetCheck = new ToolStripStatusLabel();

            this.maketingTime = new System.Timers.Timer();
            // 1000 * 60 = 60,000 ms, so the first marketing fetch happens one minute after
            // construction, not immediately.
            this.maketingTime.Interval = 1000 * 60;
            this.maketingTime.Elapsed += new System.Timers.ElapsedEventHandler(maketingTime_Elapsed);
            this.maketingTime.Start();

            this.queryTimer = new System.Timers.Timer();
            // 1000 * 5 = 5,000 ms. Ticks start at once and do not wait for OnLoad, but
            // queryTimer_Elapsed returns early until the network loop has set AppData.IsOnline.
            this.queryTimer.Interval = 1000 * 5;
            this.queryTimer.Elapsed += new System.Timers.ElapsedEventHandler(queryTimer_Elapsed);
            this.queryTimer.Start();
            #endregion

            #region StatusStrip

            // 
            tsibDatabaseConnection.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
            tsibDatabaseConnection.Name = "tsibDatabaseConnection";
            // Every indicator starts with the FAIL icon and red text, and keeps them until its
            // check loop reports a first result.
            tsibDatabaseConnection.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_FAIL;
            tsibDatabaseConnection.PicSize = new System.Drawing.Size(16, 20);
            tsibDatabaseConnection.Size = new System.Drawing.Size(16, 20);
            // tsibTextDatabaseConnection
            this.tsibTextDatabaseConnection.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.tsibTextDatabaseConnection.Name = "tsibTextDatabaseConnection";
            this.tsibTextDatabaseConnection.Size = new System.Drawing.Size(89, 17);
            this.tsibTextDatabaseConnection.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsibTextDatabaseConnection.Text = "数据库检测中...";
            // 
            //    tsibServiceCheck

            tsibServiceCheck.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.tsibServiceCheck.Name = "tsibIntenetCheck";
            this.tsibServiceCheck.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_FAIL;
            this.tsibServiceCheck.PicSize = new System.Drawing.Size(16, 20);
            this.tsibServiceCheck.Size = new System.Drawing.Size(16, 20);
            // tsibTextServiceCheck
            this.tsibTextServiceCheck.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.tsibTextServiceCheck.Name = "tsibTextIntenetCheck";
            this.tsibTextServiceCheck.Size = new System.Drawing.Size(89, 17);
            this.tsibTextServiceCheck.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsibTextServiceCheck.Text = "服务启动中...";
            // 
            // 
            // tsibIntenetCheck
            this.tsibIntenetCheck.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);
            this.tsibIntenetCheck.Name = "tsibIntenetCheck";
            this.tsibIntenetCheck.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_FAIL;
            this.tsibIntenetCheck.PicSize = new System.Drawing.Size(16, 20);
            this.tsibIntenetCheck.Size = new System.Drawing.Size(16, 20);
            // 
            // tsibTextIntenetCheck
            // 
            this.tsibTextIntenetCheck.ForeColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.tsibTextIntenetCheck.Name = "tsibTextIntenetCheck";
            this.tsibTextIntenetCheck.Size = new System.Drawing.Size(89, 17);
            this.tsibTextIntenetCheck.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.tsibTextIntenetCheck.Text = "网络检测中...";



            // Item order on the strip is database, service, then network, each icon directly
            // followed by its label.
            this.stateTool.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsibDatabaseConnection,this.tsibTextDatabaseConnection,this.tsibServiceCheck,this.tsibTextServiceCheck,this.tsibIntenetCheck,this.tsibTextIntenetCheck,});
            this.stateTool.Location = new System.Drawing.Point(0, 0);
            this.stateTool.Name = "stateTool";
            this.stateTool.Size = new System.Drawing.Size(567, 22);
            this.stateTool.TabIndex = 0;
            this.stateTool.Text = "statusStrip1";
            // Fills the StatePanel it is added to below, so the strip's fixed Size is overridden
            // by docking.
            this.stateTool.Dock = DockStyle.Fill;
            this.stateTool.BackColor = SystemColors.Control;


            this.stateTool.SuspendLayout();

            #endregion

            // StatePanel belongs to the base form and is made visible here so the strip can be
            // seen.
            this.StatePanel.Visible = true;
            this.StatePanel.Controls.Add(this.stateTool);
            this.stateTool.ResumeLayout(false);
            this.stateTool.PerformLayout();
            // Turns off WinForms' debug check for control access from other threads. The check
            // loops set PicImage directly from their worker threads, while label text goes through
            // setLabelText and Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;

        }

        protected override void OnLoad(EventArgs e)
        {
            // ShowLimitData comes from the base form. When it is set, LimitData shows either an
            // expired message or the end date formatted as yyyy-MM-dd.
            if (ShowLimitData)
            {
                DateTime? validity = Controller.ConfigInfo.CustomerConfig.Branch.KMValidity;
                DateTime? today = Controller.ConfigInfo.CustomerConfig.Branch.SysTime;

                // The comparison is false when either nullable value is null, so the else branch
                // runs; that branch reads validity.Value, which needs KMValidity to have a value.
                if (validity < today)
                { this.LimitData = "您的账户已超过有效期,请联系云启经销商!"; }
                else
                { this.LimitData = string.Format("使用期限至：{0}日", validity.Value.ToString("yyyy-MM-dd")); }
            }

            // ShowOrgan is set to true in the constructor, so this branch always runs for this
            // form.
            if (ShowOrgan)
            {
                //使用委托的方式来修改线程相关的任务,改善必须修改全局的属性才能修改线程的问题

                Func<object, object> asynFunc = SetOrganText;
                // Runs SetOrganText on a pool thread. The form itself is passed as the async
                // state, and the callback casts it back to IMainView to assign OrganValues the
                // "[number]name" string.
                asynFunc.BeginInvoke(null, n =>
                {
                    var result = asynFunc.EndInvoke(n);
                    ((IMainView)n.AsyncState).OrganValues = result.ToString();
                }, this);
            }
            // Replaces the initial text set in the constructor; the database loop overwrites it
            // after its first check.
            this.tsibTextDatabaseConnection.Text = "数据库网络检测中...";

            // Each of the three calls below returns immediately. The loop it starts holds a pool
            // thread until fromStatus becomes false.
            DoAsyncDBConnCheckMethod(Controller.TestDbConnection, this.tsibDatabaseConnection, this.tsibTextDatabaseConnection);


            ///网络检测
            DoAsyncIntenetCheckMethod(Controller.IntenetCheck, this.tsibIntenetCheck, this.tsibTextIntenetCheck);

            DoAsyncServiceCheckMethod(this.Controller.ServiceCheck, this.tsibServiceCheck, this.tsibTextServiceCheck);


            // Initialize must run before Start; Exit is the only place the server is stopped.
            qzServer.Initialize();
            qzServer.Start();

        }

        /// <summary>
        /// 执行异步的服务连接数据库检查任务[]
        /// </summary>
        /// <param name="func"></param>
        /// <param name="tsib"></param>
        /// <param name="tssl"></param>
        protected void DoAsyncDBConnCheckMethod(Func<bool> func, UI.Controls.ToolStripImageBoxEx tsib, ToolStripStatusLabel tssl)
        {
            // Wraps the loop in a delegate so it can be started with BeginInvoke. EndInvoke in the
            // callback runs only after the loop ends, and it rethrows any exception the loop
            // threw.
            Func<Func<bool>, Assistant.UI.Controls.ToolStripImageBoxEx, ToolStripStatusLabel, bool> checkLoop = DoAsyncDBConnCheck;
            checkLoop.BeginInvoke(func, tsib, tssl, aresult =>
            {
                checkLoop.EndInvoke(aresult);
            },
            null);

        }

        /// <summary>
        /// 执行异步的服务间检查任务[]
        /// </summary>
        /// <param name="func"></param>
        /// <param name="tsib"></param>
        /// <param name="tssl"></param>
        protected void DoAsyncIntenetCheckMethod(Func<bool> func, UI.Controls.ToolStripImageBoxEx tsib, ToolStripStatusLabel tssl)
        {
            // Same pattern as DoAsyncDBConnCheckMethod, here for the network loop.
            Func<Func<bool>, Assistant.UI.Controls.ToolStripImageBoxEx, ToolStripStatusLabel, bool> checkLoop = DoAsyncIntenetCheck;
            checkLoop.BeginInvoke(func, tsib, tssl, aresult =>
            {
                checkLoop.EndInvoke(aresult);
            },
            null);


        }

        /// <summary>
        /// 执行异步的服务间检查任务[]
        /// </summary>
        /// <param name="func"></param>
        /// <param name="tsib"></param>
        /// <param name="tssl"></param>
        protected void DoAsyncServiceCheckMethod(Func<bool> func, UI.Controls.ToolStripImageBoxEx tsib, ToolStripStatusLabel tssl)
        {
            // Same pattern again; the service loop ignores tsib and updates tsibServiceCheck
            // itself.
            Func<Func<bool>, Assistant.UI.Controls.ToolStripImageBoxEx, ToolStripStatusLabel, bool> checkLoop = DoAsyncServiceCheck;
            checkLoop.BeginInvoke(func, tsib, tssl, aresult =>
            {
                checkLoop.EndInvoke(aresult);
            },
            null);


        }

        /// <summary>
        /// 异步执行数据库连接检查方法
        /// </summary>
        /// <param name="presenterAction"></param>
        /// <returns></returns>
        private bool DoAsyncDBConnCheck(Func<bool> presenterAction, UI.Controls.ToolStripImageBoxEx tsib, ToolStripStatusLabel tssl)
        {
            // Runs until fromStatus is cleared. The return value is always false.
            while (fromStatus)
            {
                // One check per pass. The result sets the icon, sets the label colour and text on
                // the UI thread, and sets AppData.IsDBConnected.
                if (presenterAction())
                {
                    tsib.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_SUCCESS;
                    setLabelText(tssl, Color.Green, "数据库连接成功！");
                    AppData.IsDBConnected = true;
                }
                else
                {
                    tsib.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_FAIL;
                    setLabelText(tssl, Color.Red, "数据库连接失败！");
                    AppData.IsDBConnected = false;
                }
                // fromStatus is tested only at the top of the loop, so after Exit this loop can
                // run for up to 30 more seconds before it returns.
                Thread.Sleep(30 * 1000);// 每半分钟检测一次连接
            }
            return false;

        }

        /// <summary>
        /// 异步执行网络检查方法
        /// </summary>
        /// <param name="presenterAction"></param>
        /// <returns></returns>

        private bool DoAsyncIntenetCheck(Func<bool> presenterAction, UI.Controls.ToolStripImageBoxEx tsib, ToolStripStatusLabel tssl)
        {
            while (fromStatus)
            {
                // The result also sets AppData.IsOnline, which queryTimer_Elapsed checks before
                // polling payments.
                if (presenterAction())
                {
                    tsib.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_SUCCESS;
                    setLabelText(tssl, Color.Green, "网络连接正常！");

                    AppData.IsOnline = true;
                }
                else
                {
                    tsib.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_FAIL;
                    setLabelText(tssl, Color.Red, "网络连接异常！");
                    AppData.IsOnline = false;
                }
                // A 10-second period, so a lost connection pauses payment polling within about 10
                // seconds.
                Thread.Sleep(10 * 1000);// 每10秒钟检测一次连接
            }
            return false;

        }


        /// <summary>
        /// 执行异步的服务侦测任务[]
        /// </summary>
        /// <param name="presenterAction"></param>
        /// <returns></returns>
        private bool DoAsyncServiceCheck(Func<bool> presenterAction, UI.Controls.ToolStripImageBoxEx tsib, ToolStripStatusLabel tssl)
        {
            while (fromStatus)
            {
                // Unlike the other two loops, this one sets its own picture field rather than tsib;
                // the text goes through setLabelText on the UI thread, as in the other two.
                if (presenterAction())
                {
                    this.tsibServiceCheck.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_SUCCESS;
                    setLabelText(tssl, Color.Green, "服务运行正常!");
                    // The service state is published as AppData.IsDuplexWorking for other code to
                    // read.
                    AppData.IsDuplexWorking = true;
                }
                else
                {
                    this.tsibServiceCheck.PicImage = global::Quanerel.MSG.Assistant.Properties.Resources.ico_FAIL;
                    // The loop itself only checks again after the 10-second sleep below.
                    setLabelText(tssl, Color.Red, "服务运行失败，10秒后重启!");
                    AppData.IsDuplexWorking = false;
                }
                Thread.Sleep(10 * 1000);// 每10秒钟检测一次连接
            }
            return false;
        }
        /// <summary>
        /// 获取微广告
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maketingTime_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Runs on a timer thread every minute. Any exception from reading the config or
            // fetching marketing data is logged, and the timer keeps firing.
            try
            {
                CustomerConfig config = Controller.ConfigInfo.CustomerConfig;
                Controller.MarketingLogic.GetMaketing(config);
            }
            catch (Exception ex)
            {

                log.Error(ex);
            }
        }
        /// <summary>
        /// 查询支付结果定时器
        /// </summary>
        private void queryTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The order matters: offline ticks are dropped first, then ticks that arrive while a
            // previous Query is still running.
            if (!AppData.IsOnline) return;

            if (queryTimerIsBusy) return;

            Query();

        }
        /// <summary>
        /// 查询支付结果
        /// </summary>
        private void Query()
        {
            // Logged on every tick that reaches Query, including when the queue is empty.
            log.Info("待处理的队列数：" + AppData.PollQuerys.Count);
            try
            {
                queryTimerIsBusy = true;
                if (AppData.PollQuerys.Count > 0)
                {
                    WeChatLogic weLogic = ObjectBuilderFactory.Get<WeChatLogic>();
                    // Iterates over a ToList snapshot, so the queue can be changed later in this
                    // method without breaking the enumeration.
                    foreach (var item in AppData.PollQuerys.ToList())
                    {
                        // An entry already marked IsOver is not queried again; it is removed in
                        // the cleanup below.
                        if (item.IsOver) continue;

                        var req = new WXPayRequest
                         {
                             CustID = item.CustID,
                             BranchNo = item.BranchNo,
                             OnLineOrderID = item.OnLineOrderID,

                         };
                        var wxResult = weLogic.SelectOrderStatus_wx(req);
                        // Only a true resultBool marks the entry done. A false result leaves it to
                        // be retried on the next tick until it times out.
                        if (wxResult.resultBool)
                        {
                            item.IsOver = true;
                        }
                    }
                    //移除掉已经处理完成的和超过1分钟未处理完的
                    var overList = AppData.PollQuerys.Where(p => (p.IsOver == true || p.CreateTime.AddMinutes(1) < DateTime.Now)).ToList();
                    // Removes entries that are done or were created more than a minute ago. For
                    // example, an entry created 65 seconds ago has CreateTime plus 1 minute
                    // earlier than now, so it is dropped after roughly twelve 5-second attempts.
                    foreach (var item in overList)
                    {
                        AppData.PollQuerys.Remove(item);
                    }
                }


            }
            catch (Exception ex)
            {

                log.Error(ex);
            }
            finally
            {
                // Runs even after an exception, so one failed query cannot block all later ticks.
                queryTimerIsBusy = false;
            }
        }



        /// <summary>
        /// Called from the check loops' worker threads. Invoke runs the update on the UI thread and
        /// blocks the caller until the colour and text are set.
        /// </summary>
        private void setLabelText(ToolStripStatusLabel lb, Color color, string msg)
        {
            Action<ToolStripStatusLabel, Color, string> action = (_label, _color, _text) =>
            {
                _label.ForeColor = _color;
                _label.Text = _text;
            };
            this.Invoke(action, new object[] { lb, color, msg });
        }



        /// <summary>
        /// The argument is ignored. With organNo "001" and organName "Shop" the result is
        /// "[001]Shop".
        /// </summary>
        private object SetOrganText(object obj)
        {
            string orgNo = Controller.ConfigInfo.CustomerConfig.Customer.organNo;
            string orgName = Controller.ConfigInfo.CustomerConfig.Customer.organName;
            return "[" + orgNo + "]" + orgName;
        }

        /// <summary>
        /// Hides the window instead of minimizing it. The timers and check loops keep running, and
        /// the tray icon is the way back.
        /// </summary>
        public override void OnMinimizeBox(FormWindowState state)
        {
            this.NIoc.Visible = true;
            this.Hide();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // A missing IsCloseRemind value counts as "False", so the choice dialog is shown.
            object remind = LocalDataStory.Select("IsCloseRemind");
            bool closeRemind = Convert.ToBoolean(remind == null ? "False" : remind);
            if (closeRemind)
            {
                // A remembered choice is reused: "Exit" calls Exit and lets the close go on. Any
                // other value, including none, hides the window to the tray and cancels the close.
                object result = LocalDataStory.Select("CloseChooseFrm_Result");
                if (result != null && result.ToString() == "Exit")
                {
                    Exit();
                }
                else
                {
                    OnMinimizeBox(FormWindowState.Minimized);
                    e.Cancel = true;
                }
            }
            else
            {

                string outputParameter = string.Empty;//For back output
                UI.CloseChooseFrom frm = new UI.CloseChooseFrom();
                // The callback stores the dialog's choice in outputParameter and leaves it empty
                // when the context is null.
                frm.InitData(context =>
                {
                    if (context != null) outputParameter = context.ToString();
                });
                // OK with "Exit" shuts down; OK with anything else hides to the tray. Any other
                // dialog result cancels the close and keeps the window open.
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    if (outputParameter == "Exit")
                    {
                        Exit();
                    }
                    else
                    {

                        OnMinimizeBox(FormWindowState.Minimized);
                        e.Cancel = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Clears fromStatus first so the check loops stop after their current sleep. It then stops
        /// both timers, logs out, stops the scheduler, and removes the tray icon so it does not
        /// stay in the notification area.
        /// </summary>
        private void Exit()
        {

            fromStatus = false;
            maketingTime.Stop();
            queryTimer.Stop();
            Controller.LogOut();
            qzServer.Stop();
            this.NIoc.Visible = false;
            this.NIoc.Dispose();
        }
        /// <summary>
        /// The null check keeps a single wrapper, but the separator and the About entry are added
        /// each time this override runs.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (_systemMenuNativeWindow == null)
            {
                _systemMenuNativeWindow = new SystemMenuNativeWindow(this);
            }
            this._systemMenuNativeWindow.InertSeparator(7);
            this._systemMenuNativeWindow.AppendMenu(1000, "关于...(&A)", (sender, e) =>
            {
                AboutForm about = new AboutForm();
                about.ShowDialog();
            });
        }

        #region 系统托盘设置

        /// <summary>
        /// 打开界面
        /// </summary>
        private void OpenWindow()
        {
            this.Show();
        }
        #endregion

        private void NIoc_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            OpenWindow();
        }

        private void tsmOpen_Click(object sender, EventArgs e)
        {
            OpenWindow();
        }

        private void tmsExit_Click(object sender, EventArgs e)
        {

            // Cancel leaves the application running with nothing changed.
            if (UI.Controls.MessageBoxEx.Show("关闭云启通讯助手，数据将不能同步到云启微信平台！是否确认关闭?", "云启通讯助手", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Environment.Exit ends the process at once, so OnClosing and its prompt do not
                // run for the tray Exit item; Exit() logs out and stops the checks first.
                Exit();
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Opens the same modal About dialog as the system-menu entry added in OnCreateControl.
        /// </summary>
        private void tsmiAbout_Click(object sender, EventArgs e)
        {
            AboutForm about = new AboutForm();
            about.ShowDialog();
        }
        /// <summary>
        /// components owns the tray icon and both context menus, so they are disposed here together
        /// with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Explicit IMainView members that forward to the Form methods of the same name, so callers
        /// holding only the interface still show, hide or close this window.
        /// </summary>
        void IMainView.Show()
        {
            this.Show();
        }
        void IMainView.Show(IWin32Window owner)
        {
            this.Show(owner);
        }
        System.Windows.Forms.DialogResult IMainView.ShowDialog()
        {
            return this.ShowDialog();
        }
        System.Windows.Forms.DialogResult IMainView.ShowDialog(IWin32Window owner)
        {
            return this.ShowDialog(owner);
        }
        void IMainView.Hide()
        {
            this.Hide();
        }
        void IMainView.Close()
        {
            this.Close();
        }

        #region new

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the tray icon with an Open/Exit menu and the system drop-down menu with an About
        /// item, and sets the form to start maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.NIoc = new System.Windows.Forms.NotifyIcon(this.components);
            this.CMS = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.tmsExit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSystem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.CMS.SuspendLayout();
            this.cmsSystem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(159, 375);
            this.panel2.TabIndex = 0;
            // 
            // NIoc
            // 
            this.NIoc.ContextMenuStrip = this.CMS;
            this.NIoc.Icon = ((System.Drawing.Icon)(resources.GetObject("NIoc.Icon")));
            this.NIoc.Text = "云启-通讯助手";
            this.NIoc.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.NIoc_MouseDoubleClick);
            // 
            // CMS
            // 
            this.CMS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
            {this.tsmOpen,this.tmsExit,});
            this.CMS.Name = "CMS";
            this.CMS.Size = new System.Drawing.Size(101, 48);
            // 
            // tsmOpen
            // 
            this.tsmOpen.Name = "tsmOpen";
            this.tsmOpen.Size = new System.Drawing.Size(100, 22);
            this.tsmOpen.Text = "打开";
            this.tsmOpen.Click += new System.EventHandler(this.tsmOpen_Click);
            // 
            // tmsExit
            // 
            this.tmsExit.Name = "tmsExit";
            this.tmsExit.Size = new System.Drawing.Size(100, 22);
            this.tmsExit.Text = "退出";
            this.tmsExit.Click += new System.EventHandler(this.tmsExit_Click);
            // 
            // cmsSystem
            // 
            this.cmsSystem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] 
            {this.tsmiAbout,});
            this.cmsSystem.Name = "cmsSystem";
            this.cmsSystem.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmiAbout
            // 
            this.tsmiAbout.Name = "tsmiAbout";
            this.tsmiAbout.Size = new System.Drawing.Size(100, 22);
            this.tsmiAbout.Text = "关于";
            this.tsmiAbout.Click += new System.EventHandler(this.tsmiAbout_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 504);
            this.DropDownBox = true;
            this.DropDownMenuStrip = this.cmsSystem;
            this.Name = "MainForm";
            this.ShowIcon = true;
            this.Text = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.CMS.ResumeLayout(false);
            this.cmsSystem.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
