/*
 * Tests the background work behind the assistant's main window: the controller's database and
 * service checks, the MallService host behind ServiceRegister, orders pushed into a test database
 * through that service, payment polling against the platform fixture, and the remembered close
 * choice. Each test runs in a new temp folder, so no earlier config file or local data is seen.
 * Dispose restores the directory, deletes the folder and clears the static ConfigInfo. Tests that
 * host the service take a just-freed loopback port and stop the host in a finally block.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Newtonsoft.Json.Linq;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Assistant.UI;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Implements;
using Quanerel.MSG.Models;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The main window's background work: the checks, the service host, pushed orders and the
    /// close choice. Each test runs in a fresh working folder (no SysCfg.config, empty Cache).
    /// </summary>
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Captured before the constructor moves to the temp folder, so Dispose can restore it.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public MainWindowTests()
        {
            Directory.CreateDirectory(dir);
            // Relative paths the application uses, such as its config file and local data, land in
            // this folder.
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            ServicesConfig.StoryData.Remove("ConfigInfo");
            // The old directory is restored first, because Windows won't delete the current
            // directory.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// The root work item as the shell application builds it (services, then ConfigInfo state).
        /// </summary>
        private static MainWorkItem BuildRoot()
        {
            // BuildRoot gives tests that need MainWorkItem's services and its ConfigInfo a ready
            // root.
            var root = new MainWorkItem();
            // Calls WorkItem's non-public Initialize by reflection with a null argument, since the
            // tests don't go through the CAB application's start-up.
            typeof(WorkItem).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(root, new object[] { null });
            return root;
        }

        /// <summary>
        /// Binding to port 0 lets the OS pick an unused port, which is released at once, so it is
        /// free but not reserved.
        /// </summary>
        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Overwrites the service endpoint in place with loopback and the port, and returns the
        /// same object for chaining.
        /// </summary>
        private static ConfigInfo ServiceConfig(ConfigInfo config, int port)
        {
            config.SystemConfig.ServiceConfig = new ServiceConfig { Ip = "127.0.0.1", Port = port.ToString() };
            return config;
        }

        private static IMallService Client(int port)
        {
            // A 5 s send timeout, instead of the binding's one-minute default, makes a call to a
            // stopped host fail quickly.
            var binding = new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(5) };
            // The client talks to /MallService on the given port, the address the register hosts
            // the service under.
            return new ChannelFactory<IMallService>(binding, "http://127.0.0.1:" + port + "/MallService").CreateChannel();
        }

        [Fact]
        public void ChecksFollowTheDatabaseAndRestartAServiceThatDoesNotAnswer()
        {
            using (var db = new TestDb())
            {
                MainWorkItem root = BuildRoot();
                int port = FreePort();
                // The root's own ConfigInfo is changed in place, so the controller sees the port
                // and database set here.
                ConfigInfo config = ServiceConfig(root.ConfigInfo, port);
                config.SystemConfig.DbConfig = db.Config;
                var controller = root.Items.AddNew<MainController>("MainController");
                var register = root.Services.Get<IServiceRegister>();
                // Registered but not started, so the first ServiceCheck finds nothing answering.
                register.Register(typeof(MallService), config, root);
                try
                {
                    Assert.True(controller.TestDbConnection());
                    // The first check fails because nothing answers; the second passes, showing
                    // the first check started the registered service.
                    Assert.False(controller.ServiceCheck());
                    Assert.True(controller.ServiceCheck());
                    // The password is changed on the same config object the controller reads, so
                    // the next connection test fails.
                    config.SystemConfig.DbConfig.Password = "wrong";
                    Assert.False(controller.TestDbConnection());
                }
                finally
                {
                    register.ServiceStop(root);
                }
            }
        }

        [Fact]
        public void ServiceCheckShowsItsResultOnTheWindowsThread()
        {
            var form = BuildRoot().Items.AddNew<MainForm>("Shell");
            // Reading Handle creates the window, so calls marshalled to the form's thread have a
            // target.
            IntPtr handle = form.Handle;
            // The check loop runs while this field is true, so the check below clears it to end
            // after one round.
            FieldInfo running = typeof(MainForm).GetField("fromStatus", BindingFlags.NonPublic | BindingFlags.Instance);
            var label = (ToolStripStatusLabel)typeof(MainForm).GetField("tsibTextServiceCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Thread setBy = null;
            // Records which thread sets the label text.
            label.TextChanged += (s, e) => setBy = Thread.CurrentThread;
            // One round of the loop that OnLoad starts: the check passes and ends the loop.
            Func<bool> check = () => { running.SetValue(form, false); return true; };
            // Calls the private check method with the check function, the status icon and the
            // label, by reflection as OnLoad would.
            typeof(MainForm).GetMethod("DoAsyncServiceCheckMethod", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { check, typeof(MainForm).GetField("tsibServiceCheck", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form), label });
            // Pumps for up to 100 × 50 ms = 5 s, because the result reaches the label only when
            // the marshalled update runs in DoEvents.
            for (int i = 0; i < 100 && setBy == null; i++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            // The label was set on the thread that created the form, not on the check's worker
            // thread.
            Assert.Same(Thread.CurrentThread, setBy);
            Assert.Equal("服务运行正常!", label.Text);
            form.Dispose();
        }

        [Fact]
        public void ServiceRegisterHostsTheServiceUntilStopped()
        {
            int port = FreePort();
            ConfigInfo config = ServiceConfig(new ConfigInfo(), port);
            var register = new ServiceRegister();
            // A null work item is passed to Register, ServiceStart and ServiceStop in this test.
            register.Register(typeof(MallService), config, null);
            // Register alone opens nothing, so the port is still closed.
            Assert.False(register.CheckPort(config));

            register.ServiceStart(null);
            try
            {
                Assert.True(register.CheckPort(config));
                // No ?wsdl here: under Mono, serving it inside the test AppDomain swaps in System.Web's
                // configuration system, and appSettings read empty for the rest of the run.
                Assert.True(Client(port).Check());
            }
            finally
            {
                register.ServiceStop(null);
            }
            // After the stop, a call fails with a CommunicationException subtype within the 5 s
            // send timeout.
            Assert.ThrowsAny<CommunicationException>(() => Client(port).Check());
            Assert.False(register.CheckPort(config));
        }

        [Fact]
        public void CheckPortCountsListenersNotClosedConnections()
        {
            // An ephemeral loopback listener stands for the service, so CheckPort can be tested
            // without hosting.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ConfigInfo config = ServiceConfig(new ConfigInfo(), ((IPEndPoint)listener.LocalEndpoint).Port);
            var client = new TcpClient("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            // Accepting and closing the server side first leaves a connection state on the port,
            // while the listener keeps running.
            listener.AcceptTcpClient().Close();
            // With the listener running, the port counts as taken.
            Assert.True(new ServiceRegister().CheckPort(config));

            // The accepted side closed first, so the port keeps a TIME_WAIT entry but no listener.
            client.Close();
            // With the listener stopped, only the closed connection's entry remains, and CheckPort
            // must report false.
            listener.Stop();
            Assert.False(new ServiceRegister().CheckPort(config));
        }

        [Fact]
        public void CheckIpAcceptsOnlyAddressesOfThisMachine()
        {
            var register = new ServiceRegister();
            var config = new ConfigInfo();
            config.SystemConfig.ServiceConfig = new ServiceConfig { Ip = "127.0.0.1" };
            // Loopback belongs to this machine, so it is accepted.
            Assert.True(register.CheckIp(config));
            // An address in the documentation range (TEST-NET-3) is not on any local interface, so
            // it is rejected.
            config.SystemConfig.ServiceConfig.Ip = "203.0.113.9";
            Assert.False(register.CheckIp(config));
            // Text that isn't an IP address is rejected as well.
            config.SystemConfig.ServiceConfig.Ip = "本机";
            Assert.False(register.CheckIp(config));
        }

        [Fact]
        public void PushedOrderReachesTheOrderTablesOnce()
        {
            using (var db = new TestDb())
            {
                // Creates the order tables from the repository's DbTables.sql, because this test
                // skips the start-up table check.
                db.Execute(File.ReadAllText(Path.Combine(TestDb.RepoRoot, "src", "Services", "DbTables.sql")));
                int port = FreePort();
                ConfigInfo config = ServiceConfig(new ConfigInfo(), port);
                config.SystemConfig.DbConfig = db.Config;
                // The static ConfigInfo tells the hosted service which database to write to.
                ServicesConfig.StoryData["ConfigInfo"] = config;
                var register = new ServiceRegister();
                register.Register(typeof(MallService), config, null);
                register.ServiceStart(null);
                try
                {
                    // One order WX1 with two lines, 2 × 3.5 = 7 and 1 × 18.5 = 18.5, which give
                    // the Amount of 25.5. Adding the DeliveryFee of 5 gives the PayFlow amount of
                    // 30.5.
                    string json = "{\"SheetNo\":\"WX1\",\"BranchNo\":\"0001\",\"CardId\":\"o1\",\"Linkman\":\"顾客\",\"ContactTel\":\"138\","
                        + "\"Address\":\"示例路1号\",\"DeliveryMode\":\"1\",\"DeliveryDate\":\"2026-12-14 12:00:00\",\"PayWay\":\"Z\",\"PayFlag\":\"0\","
                        + "\"Amount\":25.5,\"DeliveryFee\":5,\"Memo\":\"\",\"Details\":["
                        + "{\"Sequence\":1,\"ItemNo\":\"I1\",\"ItemName\":\"可乐\",\"SaleQty\":2,\"SalePrice\":3.5,\"SaleAmt\":7,\"Memo\":\"\"},"
                        + "{\"Sequence\":2,\"ItemNo\":\"I2\",\"ItemName\":\"面包\",\"SaleQty\":1,\"SalePrice\":18.5,\"SaleAmt\":18.5,\"Memo\":\"\"}],"
                        + "\"PayFlow\":{\"WxSheetNo\":\"42001\",\"PayWay\":\"Z\",\"PayAmt\":30.5,\"Status\":\"1\",\"PayStatus\":\"0\"}}";

                    // An empty reply means the order was stored; pushing the same sheet again
                    // returns a non-empty message.
                    Assert.Equal("", Client(port).AddOrder(json));
                    Assert.NotEqual("", Client(port).AddOrder(json));

                    // The amount is read back as a decimal, and delivery mode and status come from
                    // the JSON as text codes.
                    Assert.Equal(25.5m, db.Scalar("SELECT amount FROM wx_order_master WHERE sheet_no = 'WX1' AND delivery_mode = '1'"));
                    // Two detail rows, not four, so the rejected second push added nothing.
                    Assert.Equal(2L, db.Scalar("SELECT count(*) FROM wx_order_detail WHERE sheet_no = 'WX1'"));
                    Assert.Equal("42001", db.Scalar("SELECT wx_sheet_no FROM wx_pay_flow WHERE sheet_no = 'WX1' AND status = '1'"));
                }
                finally
                {
                    register.ServiceStop(null);
                }
            }
        }

        [Fact]
        public void PaymentPollingRemovesThePaidSheetAndKeepsPollingTheOther()
        {
            using (var platform = new PlatformFixture())
            {
                // The branch is registered on the platform first, so orders can be placed for it.
                PlatformClient.Call(platform.BaseAddress, "branch/register", new { CustId = 1001, BranchNo = "000102", Ip = "127.0.0.1", Port = "1" });
                // Two orders for the same branch; only the first is marked paid on the platform.
                var paid = new PollQuery { CustID = 1001, BranchNo = "000102", OnLineOrderID = (string)((JObject)platform.PlaceOrder("000102").Message)["SheetNo"] };
                var unpaid = new PollQuery { CustID = 1001, BranchNo = "000102", OnLineOrderID = (string)((JObject)platform.PlaceOrder("000102").Message)["SheetNo"] };
                Assert.True(platform.MarkPaid(paid.OnLineOrderID).resultBool);
                // AppData.PollQuerys is a static list shared by everything that polls, so it is
                // cleared in finally.
                AppData.PollQuerys.Add(paid);
                AppData.PollQuerys.Add(unpaid);
                var form = BuildRoot().Items.AddNew<MainForm>("Shell");
                try
                {
                    // Runs one polling round through the private Query method.
                    typeof(MainForm).GetMethod("Query", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);

                    // The paid query is marked over and removed, while the unpaid one stays for
                    // the next round.
                    Assert.True(paid.IsOver);
                    Assert.DoesNotContain(paid, AppData.PollQuerys);
                    Assert.Contains(unpaid, AppData.PollQuerys);
                }
                finally
                {
                    AppData.PollQuerys.Clear();
                    form.Dispose();
                }
            }
        }

        [Fact]
        public void CloseChoiceIsRememberedOnlyWhenAskedAndDecidesTheNextClose()
        {
            // Receives the choice passed to the InitData callback, and stays null if the dialog
            // never reports one.
            object chosen = null;
            var frm = new CloseChooseFrom();
            frm.InitData(c => chosen = c);
            frm.Show();
            ((Button)frm.Controls.Find("btnCancel", true)[0]).PerformClick();
            // Cancel closes the dialog without calling the callback.
            Assert.Equal(DialogResult.Cancel, frm.DialogResult);
            Assert.Null(chosen);

            frm = new CloseChooseFrom();
            frm.InitData(c => chosen = c);
            frm.Show();
            ((Button)frm.Controls.Find("btnOk", true)[0]).PerformClick();
            // OK with the default selection reports "Hide", and without the remind box checked
            // nothing is stored under IsCloseRemind.
            Assert.Equal("Hide", chosen);
            Assert.Null(LocalDataStory.Select("IsCloseRemind"));

            frm = new CloseChooseFrom();
            frm.InitData(c => chosen = c);
            frm.Show();
            ((RadioButton)frm.Controls.Find("rbExit", true)[0]).Checked = true;
            ((CheckBox)frm.Controls.Find("cbRemind", true)[0]).Checked = true;
            ((Button)frm.Controls.Find("btnOk", true)[0]).PerformClick();
            // Choosing Exit with the remind box checked reports "Exit", and the next MainForm
            // close uses that choice.
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("Exit", chosen);

            // MainForm.OnClosing now exits without asking; a remembered other choice hides instead.
            var form = BuildRoot().Items.AddNew<MainForm>("Shell");
            // OnClosing is protected, so it is invoked by reflection with a CancelEventArgs to see
            // whether the close would go ahead.
            MethodInfo onClosing = typeof(MainForm).GetMethod("OnClosing", BindingFlags.NonPublic | BindingFlags.Instance);
            var close = new CancelEventArgs();
            // With Exit remembered, the close goes ahead without asking, so Cancel stays false.
            onClosing.Invoke(form, new object[] { close });
            Assert.False(close.Cancel);

            // Storing "Hide" under CloseChooseFrm_Result makes the next close cancel, which hides
            // the window instead.
            LocalDataStory.Insert("CloseChooseFrm_Result", "Hide");
            close = new CancelEventArgs();
            onClosing.Invoke(form, new object[] { close });
            Assert.True(close.Cancel);
            form.Dispose();
        }
    }
}
