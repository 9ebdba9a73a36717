/*
 * Drives the first-start setup wizard end to end inside xUnit, with a temporary working directory,
 * a shared root WorkItem and the ConfigInfo the wizard pages write into. Each test calls
 * RunWizard, which creates SysWorkItem, lets a one-shot timer run the test body inside the modal
 * dialog's message loop, then closes the dialog and rethrows anything the body threw. The bodies
 * move through the pages with BottomView.MoveTo and call each page's Check() directly. After a
 * run, the tests assert on the shared config, on root.State and, for Finish, on a config read back
 * from disk.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Assistant.Constants;
using Quanerel.MSG.Assistant.UI.SYS;
using Quanerel.MSG.Business;
using Quanerel.MSG.Models;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The setup wizard as SysWorkItem shows it on a first start (no SysCfg.config): the bottom
    /// bar's navigation and each page's validation. The tests run inside the modal dialog (a
    /// timer drives it) and read the pages' messages from Check(), so no message box opens.
    /// </summary>
    public class WizardTests : IClassFixture<TestDb>, IDisposable
    {
        private readonly TestDb db;
        /// <summary>
        /// Saved so that Dispose can restore the process-wide current directory, which the
        /// constructor points at a fresh folder.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        private readonly WorkItem root = new WorkItem();
        private readonly ConfigInfo config;

        public WizardTests(TestDb db)
        {
            this.db = db;
            Directory.CreateDirectory(dir);
            // Each test starts in an empty directory, so no saved configuration exists and the
            // wizard opens as on a first start. Whatever Finish saves lands here and is deleted in
            // Dispose.
            Environment.CurrentDirectory = dir;
            root.Services.AddNew<BaseSysAdapterLogic, IBaseSysAdapterLogic>();
            // The ConfigInfo is stored in root.State. The tests then read this same object to see
            // what the pages wrote into it.
            config = root.Services.Get<IBaseSysAdapterLogic>().SetSysConfig();
            root.State["ConfigInfo"] = config;
        }

        public void Dispose()
        {
            // ViewCollectionCommon.Views is static and choosing type 8 replaces entry 3, so it is
            // restored here. Otherwise later tests would get the wrong database page.
            ViewCollectionCommon.Views[3] = "DbSettingView";
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        [Fact]
        public void NextAndPreviousPassTheValidatorAndFollowTheNavOrder()
        {
            RunWizard(sys =>
            {
                var bottom = sys.SmartParts.Get<BottomView>("BottomView");
                var nav = sys.SmartParts.Get<SettingNavView>("SettingNavView");
                var right = sys.Workspaces["RightWorkspace"];
                var welcome = right.ActiveSmartPart;

                // StopPage always fails validation, so MoveTo must leave it active rather than
                // advance.
                var stop = new StopPage();
                right.Show(stop);
                bottom.MoveTo(nav.DownView);
                Assert.Same(stop, right.ActiveSmartPart);

                right.Show(welcome);
                sys.SmartParts.Get<WelcomeView>("WelcomeView").ChooseProductionType("1");
                bottom.MoveTo(nav.DownView);
                var service = Assert.IsType<ServiceSettingView>(right.ActiveSmartPart);
                // Finash returns false here because the wizard is not yet on its last page.
                Assert.False(bottom.Finash());

                service.SetService("127.0.0.1", FreePort().ToString());
                bottom.MoveTo(nav.DownView);
                Assert.IsType<DbSettingView>(right.ActiveSmartPart).ShowDbConfig(db.Config);
                bottom.MoveTo(nav.UpView);
                Assert.Same(service, right.ActiveSmartPart);
                bottom.MoveTo(nav.UpView);
                Assert.Same(welcome, right.ActiveSmartPart);
                Assert.True(nav.IsFirst);
            });
            // Leaving the wizard through RunWizard's Cancel sets CloseMainForm to true. After a
            // Finish with OK it stays null, as the other test checks.
            Assert.Equal(true, root.State["CloseMainForm"]);
        }

        [Fact]
        public void FinishOnTheBranchPageSavesTheConfigAndClosesWithOk()
        {
            string port = FreePort().ToString();
            SysForm form;
            using (var platform = new PlatformFixture())
            {
                form = RunWizard(sys =>
                {
                    var bottom = sys.SmartParts.Get<BottomView>("BottomView");
                    var nav = sys.SmartParts.Get<SettingNavView>("SettingNavView");
                    sys.SmartParts.Get<WelcomeView>("WelcomeView").ChooseProductionType("1");
                    bottom.MoveTo(nav.DownView);
                    sys.SmartParts.Get<ServiceSettingView>("ServiceSettingView").SetService("127.0.0.1", port);
                    bottom.MoveTo(nav.DownView);
                    sys.SmartParts.Get<DbSettingView>("DbSettingView").ShowDbConfig(db.Config);
                    bottom.MoveTo(nav.DownView);
                    Assert.True(nav.IsEnd);
                    // 选择网点: the dialog lists the type's branches by number; OK picks the first, 000101
                    var organ = sys.Items.Get<OrganDialogForm>("OrganDialogForm");
                    // OrganDialogForm opens modally from btnOrgan. Clicking OK as soon as it is
                    // shown picks a branch with no user input and lets PerformClick return.
                    organ.Shown += (s, e) => ((Button)organ.Controls.Find("btnOk", true)[0]).PerformClick();
                    ((Button)sys.SmartParts.Get<BranchSettingView>("BranchSettingView").Controls.Find("btnOrgan", true)[0]).PerformClick();
                    Assert.True(bottom.Finash());
                });
                // The platform fixture's recorded state must name the chosen branch, so Finish
                // also reached the platform.
                Assert.Contains("000101", platform.State()["Branches"].ToString());
            }

            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Null(root.State["CloseMainForm"]);
            Assert.Equal("000101", config.CustomerConfig.Branch.No);
            Assert.Equal("1", config.CustomerConfig.Customer.ProductionType);
            Assert.True(config.HasConfig);
            // A new BaseSysAdapterLogic reads the configuration from the current directory. This
            // shows Finish wrote the port and branch to disk, not only to the shared object.
            var saved = new BaseSysAdapterLogic().SetSysConfig();
            Assert.True(saved.HasConfig);
            Assert.Equal(port, saved.SystemConfig.ServiceConfig.Port);
            Assert.Equal("000101", saved.CustomerConfig.Branch.No);
        }

        [Fact]
        public void WelcomePageNeedsATypeAndType8SwapsTheDatabasePage()
        {
            RunWizard(sys =>
            {
                var welcome = sys.SmartParts.Get<WelcomeView>("WelcomeView");
                Assert.NotNull(welcome.Check());
                welcome.ChooseProductionType("8");
                Assert.Null(welcome.Check());
                Assert.Equal("8", config.SystemConfig.ProductionType);
                Assert.Equal("DbSettingView_LY", ViewCollectionCommon.Views[3]);
            });
        }

        [Fact]
        public void ServicePageNeedsAPortThatIsFree()
        {
            RunWizard(sys =>
            {
                var service = sys.SmartParts.Get<ServiceSettingView>("ServiceSettingView");
                service.SetService("127.0.0.1", "");
                Assert.Equal("请输入服务端口", service.Check());

                // Binding to port 0 lets the system assign a free port, which stays taken while
                // the listener runs, so Check must report it as in use.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int used = ((IPEndPoint)listener.LocalEndpoint).Port;
                service.SetService("127.0.0.1", used.ToString());
                Assert.Contains("已被占用", service.Check());
                listener.Stop();

                // After Stop the same port is free again, so the page accepts it and copies it
                // into the shared config.
                service.SetService("127.0.0.1", used.ToString());
                Assert.Null(service.Check());
                Assert.Equal(used.ToString(), config.SystemConfig.ServiceConfig.Port);
            });
        }

        [Fact]
        public void DatabasePageNeedsAWorkingConnection()
        {
            RunWizard(sys =>
            {
                var page = sys.SmartParts.Get<DbSettingView>("DbSettingView");
                DbConfig wrong = db.Config;
                wrong.Password = "wrong";
                page.ShowDbConfig(wrong);
                Assert.Contains("数据库连接失败", page.Check());

                page.ShowDbConfig(db.Config);
                Assert.Null(page.Check());
                Assert.Equal(db.Name, config.SystemConfig.DbConfig.DataBase);
            });
        }

        [Fact]
        public void BranchPageNeedsABranchAndCustomerOfTheChosenType()
        {
            RunWizard(sys =>
            {
                var welcome = sys.SmartParts.Get<WelcomeView>("WelcomeView");
                var branch = sys.SmartParts.Get<BranchSettingView>("BranchSettingView");
                sys.SmartParts.Get<DbSettingView>("DbSettingView").ShowDbConfig(db.Config);
                Assert.Null(sys.SmartParts.Get<DbSettingView>("DbSettingView").Check());

                // Type 2 gives a Check message naming that type, and type 5 yields branch 000201
                // with customer 1002. Switching back to 2 must clear the customer.
                welcome.ChooseProductionType("2");
                Assert.Contains("没有客户软件类型为2的网点", branch.Check());
                welcome.ChooseProductionType("5");
                Assert.Null(branch.Check());
                Assert.Equal("000201", config.CustomerConfig.Branch.No);
                Assert.Equal(1002, config.CustomerConfig.Customer.CustId);
                // Back to a type without branches: the earlier customer is not kept.
                welcome.ChooseProductionType("2");
                Assert.NotNull(branch.Check());
                Assert.Null(config.CustomerConfig.Customer);
            });
        }

        /// <summary>
        /// Runs SysWorkItem as the start does (modal wizard); the body runs inside the dialog,
        /// which is then closed with Cancel unless the body closed it.
        /// </summary>
        private SysForm RunWizard(Action<SysWorkItem> body)
        {
            // Each run adds a new SysWorkItem to the shared root, and it puts its form into
            // root.State["SysMainForm"].
            var sys = root.Items.AddNew<SysWorkItem>("SysWorkItem");
            Exception error = null;
            // This is a Windows Forms timer, so Tick runs on the UI thread once Run has entered
            // the modal loop, letting the body touch the pages directly.
            var timer = new Timer { Interval = 10 };
            timer.Tick += (s, e) =>
            {
                // The timer stops before the body runs, so nested message loops such as the branch
                // dialog cannot fire it a second time.
                timer.Stop();
                var form = (SysForm)root.State["SysMainForm"];
                try
                {
                    body(sys);
                }
                catch (Exception ex)
                {
                    // An exception thrown out of a Tick handler would go to the Windows Forms
                    // handler instead of the test. It is held and rethrown after Run returns.
                    error = ex;
                }
                // Setting DialogResult on a modal form closes it. Cancel is set only when the body
                // did not already end the dialog, for example with Finish.
                if (form.DialogResult == DialogResult.None)
                    form.DialogResult = DialogResult.Cancel;
            };
            timer.Start();
            sys.Run();
            timer.Dispose();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return (SysForm)root.State["SysMainForm"];
        }

        private static int FreePort()
        {
            // Port 0 asks the system for an unused port. Stopping the listener frees it again so a
            // wizard page can be given it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// A page whose validation fails.
        /// </summary>
        private class StopPage : UserControl, IValidator
        {
            /// <summary>
            /// The method is declared new because ContainerControl already has a bool Validate().
            /// This version returns false so the bottom bar refuses to move off the page.
            /// </summary>
            public new bool Validate()
            {
                return false;
            }
        }
    }
}
