/*
 * Checks how each edition of the assistant starts, against a real test database and the platform
 * fixture. The loading view creates the tables and hosts MallService, a failed load leaves its
 * message, the production type picks the edition work item, the fans import uploads followers, and
 * the task notifier shows and is clicked. Each test runs in a new temp folder that the constructor
 * makes the current directory and Dispose deletes. The static ConfigInfo entry in
 * ServicesConfig.StoryData is cleared at both ends so tests don't see each other's config. Tests
 * that host the service take a free loopback port first and stop the host in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.WinForms;
using Quanerel.MSG.Assistant.Constants;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Assistant.UI.Crating;
using Quanerel.MSG.Assistant.UI.Crating.Presenters;
using Quanerel.MSG.Assistant.UI.Mall;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Assistant.UI.SYS;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Implements;
using Quanerel.MSG.Models;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The editions: the loading view's start-up work, the edition each production type starts,
    /// the fans import and the task notifier.
    /// </summary>
    public class EditionTests : IDisposable
    {
        /// <summary>
        /// Captured while the field initializers run, before the constructor changes the directory,
        /// so Dispose can put it back.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// The GUID in "N" format gives 32 hex digits without dashes, so each test gets its own
        /// folder under the temp path.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One database per test instance, dropped in Dispose.
        /// </summary>
        private readonly TestDb db = new TestDb();

        public EditionTests()
        {
            Directory.CreateDirectory(dir);
            // Relative paths, such as BaseSysAdapterLogic.ConfigFile written by
            // XmlUtils.Serializer, now resolve inside this test's folder.
            Environment.CurrentDirectory = dir;
            // Clears a ConfigInfo that an earlier test may have left in the static store.
            ServicesConfig.StoryData.Remove("ConfigInfo");
            // Takes up a quit that an earlier MainWorkItem teardown (Application.Exit) may have left
            // queued, so the loading view's modal loop runs.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The static config is cleared here as well, so the next test class starts without it.
            ServicesConfig.StoryData.Remove("ConfigInfo");
            // The old directory is restored before the recursive delete, because Windows won't
            // delete a folder that is the process's current directory.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
            db.Dispose();
        }

        /// <summary>
        /// Binding to port 0 lets the OS assign an unused port, which is read back and released.
        /// The port is free on return but not reserved, so it must be used soon.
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
        /// A root work item with the start-up services on the given store database and the mall
        /// service registered on a free port.
        /// </summary>
        private static WorkItem StartUpWorkItem(DbConfig dbConfig, int port)
        {
            // The work item is built piece by piece here, without MainWorkItem, so only the
            // services named below exist.
            var root = new WorkItem();
            var config = new ConfigInfo();
            // The service endpoint is on loopback at the chosen port, the address CheckPort and
            // the tests' clients use later.
            config.SystemConfig.ServiceConfig = new ServiceConfig { Ip = "127.0.0.1", Port = port.ToString() };
            // ProductionType "1" is the value the theory below maps to MallWorkItem.
            config.CustomerConfig.Customer = new Customer { CustId = 1001, ProductionType = "1" };
            root.State["ConfigInfo"] = config;
            var bsa = new BaseSysAdapterLogic();
            // The connection test runs now, while the database still exists. The failure test
            // drops the database after this call, so only the later table check fails.
            bsa.TestDbConnection(dbConfig);
            root.Services.Add<IWholenessCheckTable>(bsa);
            root.Services.AddNew<DbTableCheck, IDbTableCheck>();
            // Register only records MallService with the config and root; a later ServiceStart is
            // what opens the port.
            root.Services.AddNew<ServiceRegister, IServiceRegister>().Register(typeof(MallService), config, root);
            return root;
        }

        [Fact]
        public void LoadingViewCreatesTheTablesStartsTheServiceAndClosesWithOk()
        {
            int port = FreePort();
            WorkItem root = StartUpWorkItem(db.Config, port);
            var view = root.Items.AddNew<InitView>("InitView");
            // Guard timer: after 30 s it closes the view on its own thread with BeginInvoke, so a
            // stalled start-up ends ShowDialog with a non-OK result instead of hanging the run.
            var guard = new System.Threading.Timer(s => view.BeginInvoke(new Action(view.Close)), null, 30000, Timeout.Infinite);
            try
            {
                // ShowDialog returns OK only when the start-up work has finished inside the modal
                // loop.
                Assert.Equal(DialogResult.OK, view.ShowDialog());
                // information_schema returns count(*) as a long, hence 1L: the mall order table
                // exists exactly once.
                Assert.Equal(1L, db.Scalar("SELECT count(*) FROM information_schema.tables WHERE table_name = 'wx_order_master'"));
                // A true CheckPort means a listener is now on the configured port, so the view
                // started the host.
                Assert.True(root.Services.Get<IServiceRegister>().CheckPort((ConfigInfo)root.State["ConfigInfo"]));
            }
            finally
            {
                guard.Dispose();
                // Stopped in finally so the host and its port are released even when an assertion
                // fails.
                root.Services.Get<IServiceRegister>().ServiceStop(root);
            }
        }

        [Fact]
        public void LoadingFailureShowsItsMessageAndLeavesResultFalse()
        {
            // The store database goes away after the connection test.
            var gone = new TestDb();
            // The connection test inside StartUpWorkItem passes, then the database is disposed
            // before loading starts.
            WorkItem root = StartUpWorkItem(gone.Config, FreePort());
            gone.Dispose();
            var presenter = root.Items.AddNew<InitViewPresenter>("InitViewPresenter");

            // Loading starts for production type "1", and its message box appears asynchronously,
            // so the loop below polls for it.
            presenter.OnLoadData("1");
            Form box = null;
            // Polls up to 100 × 100 ms = 10 s for an open form with the application's title.
            for (int i = 0; i < 100 && box == null; i++)
            {
                Thread.Sleep(100);
                box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "通讯助手");
            }
            Assert.NotNull(box);
            // Closed through Invoke because the box lives on the thread that opened it.
            box.Invoke(new Action(box.Close));
            Assert.Equal("数据库检查失败，请检测您的数据库连接", presenter.Msg);
            Assert.False(presenter.Result);
            // The failed load never started the host, so nothing listens on the port.
            Assert.False(root.Services.Get<IServiceRegister>().CheckPort((ConfigInfo)root.State["ConfigInfo"]));
        }

        /// <summary>
        /// Case "1" expects the mall work item with the SYS layout; case "5" expects the crating
        /// work item with its own layout.
        /// </summary>
        [Theory]
        [InlineData("1", typeof(MallWorkItem), typeof(UI.SYS.LayoutView))]
        [InlineData("5", typeof(CratingWorkItem), typeof(UI.Crating.LayoutView))]
        public void TheProductionTypeStartsItsEdition(string productionType, Type edition, Type layout)
        {
            int port = FreePort();
            // Writes the system config file into the temp folder, with the test database, a free
            // port and the production type under test.
            XmlUtils.Serializer(new SysConfig
            {
                DbConfig = db.Config,
                ServiceConfig = new ServiceConfig { Ip = "127.0.0.1", Port = port.ToString() },
                ProductionType = productionType
            }, BaseSysAdapterLogic.ConfigFile);
            using (new PlatformFixture())
            {
                // The shell application's part: the root work item, then a shell with the main workspace.
                var main = new MainWorkItem();
                // Calls WorkItem's non-public Initialize by reflection with a null argument, so
                // the work item is set up before the shell is added and Run is called.
                typeof(WorkItem).GetMethod("Initialize", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null });
                // The shell supplies the "MainWorkspace" that the edition's layout is shown in.
                main.Items.AddNew<Shell>("Shell");
                try
                {
                    main.Run();

                    // A null CloseMainForm state means start-up did not ask to close the main
                    // form.
                    Assert.Null(main.State["CloseMainForm"]);
                    // The edition work item sits under the key matching the production type, and
                    // the other key stays empty, so exactly one edition starts.
                    Assert.IsType(edition, main.Items.Get<WorkItem>(productionType == "1" ? WorkItemNames.MallWorkItemKey : WorkItemNames.CratingWorkItemKey));
                    Assert.Null(main.Items.Get<WorkItem>(productionType == "1" ? WorkItemNames.CratingWorkItemKey : WorkItemNames.MallWorkItemKey));
                    Assert.IsType(layout, main.Workspaces["MainWorkspace"].ActiveSmartPart);
                    // Each edition hosts the program's service on the configured port.
                    Assert.True(new System.ServiceModel.ChannelFactory<IMallService>(new System.ServiceModel.BasicHttpBinding(), "http://127.0.0.1:" + port + "/MallService").CreateChannel().Check());
                }
                finally
                {
                    // Stops whatever host the edition started, so the port is released even when
                    // an assertion fails.
                    main.Services.Get<IServiceRegister>().ServiceStop(main);
                }
            }
        }

        /// <summary>
        /// A minimal shell: a UserControl carrying the DeckWorkspace named "MainWorkspace" that the
        /// theory reads through main.Workspaces.
        /// </summary>
        private class Shell : UserControl
        {
            public Shell()
            {
                Controls.Add(new DeckWorkspace { Name = "MainWorkspace" });
            }
        }

        [Fact]
        public void FansImportUploadsTheFollowersInBatchesOfHundred()
        {
            using (var platform = new PlatformFixture())
            {
                var config = new ConfigInfo();
                config.CustomerConfig.Customer = new Customer { CustId = 1001 };
                // The import reads the customer from this static config object. Changing CustId on
                // the same object later is what makes the third import fail.
                ServicesConfig.StoryData["ConfigInfo"] = config;
                var root = new WorkItem();
                root.Services.AddNew<WeChatLogic, IWeChatLogic>();
                var view = root.Items.AddNew<InitFansView>("InitFansView");

                // The import that btnOk_Click starts once the Yes/No box says Yes.
                object done = typeof(InitFansView).GetMethod("DoInput", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { "" });

                // DoInput returns a bool boxed in the reflection result.
                Assert.True((bool)done);
                // The platform keeps 250 followers for customer 1001. In batches of a hundred they
                // go up as 100 + 100 + 50, which is the three calls checked next.
                Assert.Equal(250, platform.State()["Members"]["1001"].Count());
                // Counts the platform's output lines that log a fans/import call ending in "->
                // True", one per uploaded batch.
                Assert.Equal(3, platform.Output.Split('\n').Count(l => l.Contains("fans/import") && l.Contains("-> True")));

                // OK again, in the dialog as the settings page shows it: no follower is left, so the
                // message is shown and the dialog closed on the view's thread.
                var onViewThread = new List<bool>();
                // done never holds here, so the view closes itself after the message and
                // ShowDialog returns Cancel.
                Assert.Equal(DialogResult.Cancel, RunImport(view, onViewThread, () => false));
                // Two entries, one for the Yes/No question and one for the result message, and
                // both boxes ran on the view's thread.
                Assert.Equal(new[] { true, true }, onViewThread);
                // The platform doesn't know the customer: the failed import is shown in the view.
                config.CustomerConfig.Customer.CustId = 9999;
                Control total = view.Controls.Find("lbl_Total", true)[0];
                // The timer closes the view once the total label shows the failure text. Closing a
                // modal form gives Cancel.
                Assert.Equal(DialogResult.Cancel, RunImport(view, onViewThread, () => total.Text.StartsWith("导入失败")));
            }
        }

        /// <summary>
        /// Shows the fans view modally and clicks OK; a timer on the view's thread answers each
        /// message box with Yes (noting whether the box is on that thread) and closes the view once
        /// done() holds (Abort after 30 s).
        /// </summary>
        private static DialogResult RunImport(Form view, List<bool> onViewThread, Func<bool> done)
        {
            // Tracks boxes already answered, so a box still closing on the next tick is not
            // answered twice.
            var answered = new HashSet<Form>();
            bool clicked = false;
            int ticks = 0;
            // A WinForms timer ticks on the thread that created it, which is also the thread
            // ShowDialog runs its loop on. Each tick checks, in this order: an open box, the
            // single click, done(), then the timeout.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // MessageBoxForm is matched by type name, because the type isn't public.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && !answered.Contains(f));
                if (box != null)
                {
                    answered.Add(box);
                    // InvokeRequired is false only when the box belongs to the current (view)
                    // thread.
                    onViewThread.Add(!box.InvokeRequired);
                    // Setting DialogResult on a modal form closes it, as if Yes had been pressed.
                    box.Invoke(new Action(() => box.DialogResult = DialogResult.Yes));
                }
                else if (!clicked)
                {
                    // Set before the click is queued, so only one OK click is ever sent.
                    clicked = true;
                    // Clicked outside this tick, whose timer stays off while its handler runs.
                    view.BeginInvoke(new Action(((Button)view.Controls.Find("btnOk", true)[0]).PerformClick));
                }
                else if (done())
                    view.Close();
                else if (++ticks == 600)
                    view.DialogResult = DialogResult.Abort;
            };
            // Started before ShowDialog, so the first tick fires inside the modal loop.
            timer.Start();
            DialogResult result = view.ShowDialog();
            // Disposed after the dialog returns, so no tick touches the closed view.
            timer.Dispose();
            return result;
        }

        [Fact]
        public void NotifierShowsAtTheLowerRightAndAClickRunsTheCallbackAndHidesIt()
        {
            var root = new WorkItem();
            // The notifier is added through the work item, so it is built the way the application
            // builds it.
            var notifier = root.Items.AddNew<TaskNotifier>("TaskNotifier");
            string clicked = null;
            try
            {
                // Three calls, with events pumped after each, check that repeated calls still
                // leave the window at the lower right and visible.
                for (int i = 0; i < 3; i++)
                {
                    ((ITaskNotifier)notifier).Show("您有【1】条未处理订单", "", s => clicked = s);
                    Application.DoEvents();
                }
                Assert.True(notifier.Visible);
                // The right edge matching the working area's right edge is the lower-right
                // position the test name promises.
                Assert.Equal(Screen.PrimaryScreen.WorkingArea.Right, notifier.Right);
                Assert.Null(clicked);

                Control label = notifier.Controls.Find("lblContext", true).Single();
                // OnClick is protected, so it is invoked by reflection to raise the label's Click
                // as a user click would.
                typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });

                // The callback receives the shown message text, and the click also hides the
                // notifier.
                Assert.Equal("您有【1】条未处理订单", clicked);
                Assert.False(notifier.Visible);
            }
            finally
            {
                // Disposed in finally, so a failed assertion doesn't leave the notifier window
                // open.
                notifier.Dispose();
            }
        }
    }
}
