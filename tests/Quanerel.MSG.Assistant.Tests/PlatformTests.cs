/*
 * Exercises the program's business classes against the platform fixture this class shares. Each
 * test gets its own temp working folder and a fresh store database. The constructor writes
 * SysCfg.config into that folder and makes it the current directory, so BaseSysAdapterLogic finds
 * the file by its relative ConfigFile name. It then connects the logic to the test database and
 * creates the assistant's tables through DbTableCheck. Tests read what the platform received
 * through platform.State() and platform.Order(), and what reached the store through db.Scalar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Practices.CompositeUI;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Assistant.UI.Mall.Presenters;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common;
using Quanerel.MSG.Common.Factorys;
using Quanerel.MSG.Models;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The program's calls to the platform, against the stand-in started for this class, with a
    /// store database and SysCfg.config (type 1: branch 000102 of customer 1001) in a temp folder.
    /// </summary>
    public class PlatformTests : IClassFixture<PlatformFixture>, IDisposable
    {
        /// <summary>
        /// Shared by every test through IClassFixture, so its recorded logouts, branches and
        /// members pile up across tests; assertions therefore compare counts before and after, or
        /// take the last entry, instead of expecting an empty state.
        /// </summary>
        private readonly PlatformFixture platform;
        /// <summary>
        /// Captured before the constructor changes the working directory, so Dispose can put it
        /// back.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// A new folder per test, since xUnit builds a new class instance for each test; no test
        /// sees another's config file.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A new database per test instance, dropped in Dispose.
        /// </summary>
        private readonly TestDb db = new TestDb();
        private readonly BaseSysAdapterLogic logic = new BaseSysAdapterLogic();

        public PlatformTests(PlatformFixture platform)
        {
            this.platform = platform;
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            // Binding port 0 lets the operating system pick a free loopback port, which is
            // released at once and written into ServiceConfig; the upload test checks that the
            // platform stores it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string freePort = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            // Must be written before any logic loads the configuration, because SetSysConfig and
            // MainWorkItem read it from the current folder.
            XmlUtils.Serializer(new SysConfig
            {
                DbConfig = db.Config,
                ServiceConfig = new ServiceConfig { Ip = "127.0.0.1", Port = freePort },
                ProductionType = "1"
            }, BaseSysAdapterLogic.ConfigFile);
            // The connection must be accepted before the table check, because the logic works on
            // the last database that passed this test.
            Assert.True(logic.TestDbConnection(db.Config));
            // Creates the order, pay-flow and marketing tables that later steps insert into and
            // read.
            Assert.True(new DbTableCheck().Check(logic, "1"));
        }

        public void Dispose()
        {
            // The directory is restored first so that the temp folder is no longer the working
            // directory when it is deleted.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
            db.Dispose();
        }

        /// <summary>
        /// The branch registered on the platform, with one order placed for it (its push fails:
        /// no MallService runs here) and the same order in the local table.
        /// </summary>
        private string RegisteredWithOrder(ConfigInfo config)
        {
            // Uploads the configuration so the branch is on the platform before an order is placed
            // for it.
            Assert.True(logic.InsertOrUpdateConfigData(config).resultBool);
            // The placed order comes back as a JObject in Message; its SheetNo links the platform
            // order to the local row.
            var order = (JObject)platform.PlaceOrder("000102").Message;
            string sheetNo = (string)order["SheetNo"];
            // The same sheet is mirrored locally so that later updates can be checked on both
            // sides.
            db.Execute("INSERT INTO wx_order_master (sheet_no, branch_no, address) VALUES ('" + sheetNo + "', '000102', '示例路')");
            return sheetNo;
        }

        [Fact]
        public void StartPassesTheNetworkCheckAndTeardownLogsTheBranchOut()
        {
            // Adding MainWorkItem runs the start, which leaves the loaded configuration in
            // State["ConfigInfo"].
            var main = new WorkItem().Items.AddNew<MainWorkItem>("main");
            var config = (ConfigInfo)main.State["ConfigInfo"];
            Assert.True(config.HasConfig);
            Assert.Equal("000102", config.CustomerConfig.Branch.No);
            // The account validity is an expiry check: the platform always answers a passed date.
            Assert.True(config.CustomerConfig.Branch.KMValidity < config.CustomerConfig.Branch.SysTime);

            main.OnTearingDown();

            // Last rather than Single, because the shared fixture keeps logouts from other tests.
            var logout = platform.State()["Logouts"].Last;
            Assert.Equal("000102", (string)logout["BranchNo"]);
            Assert.Equal(1001, (int)logout["CustId"]);
        }

        [Fact]
        public void WithoutConfigurationLogoutDoesNothing()
        {
            // With the file gone there is no branch to log out, so the platform's logout count
            // must stay the same.
            File.Delete(BaseSysAdapterLogic.ConfigFile);
            int before = platform.State()["Logouts"].Count();

            new ClientLogin().LogOutBranch();

            Assert.Equal(before, platform.State()["Logouts"].Count());
        }

        [Fact]
        public void BranchConfigIsUploadedAndReloadedFromThePlatform()
        {
            ConfigInfo config = logic.SetSysConfig();
            // Cleared so that the next assertion proves the upload itself filled the validity from
            // the platform's answer.
            config.CustomerConfig.Branch.KMValidity = null;
            Assert.True(logic.InsertOrUpdateConfigData(config).resultBool);
            // The wizard's upload brings the validity the main window shows (the catering edition reloads nothing).
            Assert.True(config.CustomerConfig.Branch.KMValidity < config.CustomerConfig.Branch.SysTime);
            // The platform keeps the port the constructor wrote, which shows that ServiceConfig is
            // part of the upload.
            var branch = platform.State()["Branches"].Single(b => (string)b["BranchNo"] == "000102");
            Assert.Equal(config.SystemConfig.ServiceConfig.Port, (string)branch["Port"]);

            // The name and validity are spoiled locally so AgainSysConfig has to restore both from
            // the platform; it fills the same object instead of returning a new one.
            config.CustomerConfig.Customer.CustName = "旧名称";
            config.CustomerConfig.Branch.KMValidity = null;
            Assert.Same(config, logic.AgainSysConfig(config));
            Assert.Equal("示例超市", config.CustomerConfig.Customer.CustName);
            Assert.True(config.CustomerConfig.Branch.KMValidity < config.CustomerConfig.Branch.SysTime);

            Assert.Equal("示例超市总部", logic.GetCustInfo(1001).organName);
            // A customer id the platform does not know gives null instead of throwing.
            Assert.Null(logic.GetCustInfo(4242));

            // An unknown customer id makes the upload report false with an error naming the id,
            // while AgainSysConfig throws for it.
            config.CustomerConfig.Branch.CustId = 4242;
            var refused = logic.InsertOrUpdateConfigData(config);
            Assert.False(refused.resultBool);
            Assert.Contains("4242", refused.resultError);
            Assert.ThrowsAny<Exception>(() => logic.AgainSysConfig(config));
            // With no Branch at all the upload still reports false and does not throw.
            config.CustomerConfig.Branch = null;
            Assert.False(logic.InsertOrUpdateConfigData(config).resultBool);
        }

        [Fact]
        public void OrderChangesGoToThePlatformThenTheLocalRow()
        {
            string sheetNo = RegisteredWithOrder(logic.SetSysConfig());
            var workItem = new WorkItem();
            // The presenter takes IMallLogic from the work item's services, so MallLogic has to be
            // registered before the presenter is added.
            workItem.Services.AddNew<MallLogic, IMallLogic>();
            var editor = workItem.Items.AddNew<OrderEditViewPresenter>("OrderEditViewPresenter");
            string msg;

            // Seconds are dropped on both sides: 14:30:59 is stored on the platform as a string
            // ending in 14:30 and in delivery_date as 14:30:00.
            Assert.True(editor.Save(sheetNo, "新地址8号", new DateTime(2026, 12, 20, 14, 30, 59), out msg));
            Assert.Equal("新地址8号", (string)platform.Order(sheetNo)["Address"]);
            Assert.Equal("2026-12-20 14:30", (string)platform.Order(sheetNo)["DeliveryDate"]);
            Assert.Equal("新地址8号", db.Scalar("SELECT address FROM wx_order_master"));
            Assert.Equal(new DateTime(2026, 12, 20, 14, 30, 0), db.Scalar("SELECT delivery_date FROM wx_order_master"));

            // Status 1 with DeliveryMan 01 sets the platform order's delivery man, and the local
            // row becomes 1|01|0.
            var deliver = new Dictionary<string, object> { { "SheetNo", sheetNo }, { "Status", 1 }, { "DeliveryMan", "01" } };
            Assert.True(new MallLogic().UdateOrderToPF(deliver));
            Assert.Equal("01", (string)platform.Order(sheetNo)["DeliveryMan"]);
            Assert.Equal("1|01|0", db.Scalar("SELECT status || '|' || send_man || '|' || pay_flag FROM wx_order_master"));

            // OrderLogic takes the same dictionary shape; status 2 with PayFlag 1 keeps send_man
            // from the step before, which gives 2|01|1.
            var settle = new Dictionary<string, object> { { "SheetNo", sheetNo }, { "Status", 2 }, { "PayFlag", 1 } };
            Assert.True(new OrderLogic().UdateOrderToPF(settle));
            Assert.Equal("2", (string)platform.Order(sheetNo)["Status"]);
            Assert.Equal("1", (string)platform.Order(sheetNo)["PayFlag"]);
            Assert.Equal("2|01|1", db.Scalar("SELECT status || '|' || send_man || '|' || pay_flag FROM wx_order_master"));

            // The platform refuses an unknown sheet; the local rows stay as they were.
            Assert.False(new MallLogic().UdateOrderToPF(new Dictionary<string, object> { { "SheetNo", "WX0" }, { "Status", 9 } }));
            // When the platform refuses, Save returns false and leaves the local row untouched, so
            // status stays 2.
            Assert.False(editor.Save("WX0", "别处", DateTime.Now, out msg));
            Assert.Equal("2", db.Scalar("SELECT status FROM wx_order_master"));
        }

        [Fact]
        public void WeChatPayUrlIsPerSheetAndReportsPaidOnceMarkedPaid()
        {
            string sheetNo = RegisteredWithOrder(logic.SetSysConfig());
            string wxSheetNo = (string)platform.Order(sheetNo)["PayFlow"]["WxSheetNo"];
            var weChat = ObjectBuilderFactory.Get<WeChatLogic>();

            var url = weChat.GetPayUrl(sheetNo);
            Assert.True(url.resultBool);
            Assert.StartsWith("weixin://", (string)url.Message);
            Assert.Equal(url.Message, weChat.GetPayUrl(wxSheetNo).Message);
            // An unknown sheet fails with a non-empty error instead of throwing.
            var unknown = weChat.GetPayUrl("WX0");
            Assert.False(unknown.resultBool);
            Assert.NotEmpty(unknown.resultError);

            var request = new WXPayRequest { CustID = 1001, BranchNo = "000102", OnLineOrderID = sheetNo };
            // The status query reports false until the fixture marks the order paid, and true
            // after that.
            Assert.False(weChat.SelectOrderStatus_wx(request).resultBool);
            Assert.True(platform.MarkPaid(sheetNo).resultBool);
            Assert.True(weChat.SelectOrderStatus_wx(request).resultBool);
        }

        [Fact]
        public void FansArePagedInWeChatShapeAndImportedInBatches()
        {
            var weChat = ObjectBuilderFactory.Get<WeChatLogic>();
            // An empty next_openid asks for the first page, which comes back in the WeChat
            // fan-list shape: total, count, data.openid and next_openid.
            JObject page = JObject.Parse(weChat.GetUser(""));
            Assert.Equal(250, (int)page["total"]);
            Assert.Equal(250, (int)page["count"]);
            JToken[] openIds = page.SelectToken("data").SelectToken("openid").ToArray();
            // next_openid is the page's last openid; asking from there gives count 0, which ends
            // the paging.
            Assert.Equal((string)openIds.Last(), (string)page["next_openid"]);
            Assert.Equal(0, (int)JObject.Parse(weChat.GetUser((string)page["next_openid"]))["count"]);

            // Imports in batches of 100, so 250 openids go in as 100, 100 and 50, and all of them
            // end up under customer 1001.
            for (int i = 0; i < openIds.Length; i += 100)
            {
                var users = new { users = openIds.Skip(i).Take(100).Select(o => new { cust_user_id = o.ToString(), language = "zh-CN" }) };
                Assert.True(weChat.InitMemberInfo(JsonConvert.SerializeObject(users)).resultBool);
            }
            Assert.Equal(250, platform.State()["Members"]["1001"].Count());

            // An openid that is not among the customer's fans fails the import, and the error
            // names it.
            var stranger = weChat.InitMemberInfo("{\"users\":[{\"cust_user_id\":\"oNobody\",\"language\":\"zh-CN\"}]}");
            Assert.False(stranger.resultBool);
            Assert.Contains("oNobody", stranger.resultError);
        }

        [Fact]
        public void MarketingMessagesAreWrittenOnceIntoTheStoreTable()
        {
            CustomerConfig customer = logic.SetSysConfig().CustomerConfig;
            // The second call is deliberate: the platform's two messages must not be inserted
            // again, so the count stays at 2.
            new MarketingLogic().GetMaketing(customer);
            new MarketingLogic().GetMaketing(customer);

            Assert.Equal(2L, db.Scalar("SELECT count(*) FROM wx_marketing_message WHERE cust_id = 1001"));
            Assert.Equal("周末特惠", db.Scalar("SELECT title FROM wx_marketing_message WHERE msg_id = 'M1001-001'"));
        }

        [Fact]
        public void StoppedPlatformReachesEachCallerAsItExpects()
        {
            ConfigInfo config = logic.SetSysConfig();
            // A second fixture, stopped at once, gives an address with nothing listening, while
            // the shared fixture keeps running.
            using (var stopped = new PlatformFixture())
            {
                stopped.Stop();

                // Each caller fails in its own way: some report false with an error, some throw
                // WebException, and AgainSysConfig throws.
                Assert.False(logic.IntenetCheck(stopped.BaseAddress));
                var upload = logic.InsertOrUpdateConfigData(config);
                Assert.False(upload.resultBool);
                Assert.NotEmpty(upload.resultError);
                Assert.ThrowsAny<Exception>(() => logic.AgainSysConfig(config));
                // SetSysConfig still loads from the store when the platform is down, but leaves
                // KMValidity unset.
                Assert.Null(logic.SetSysConfig().CustomerConfig.Branch.KMValidity);
                Assert.False(new WeChatLogic().GetPayUrl("WX0").resultBool);
                Assert.False(new WeChatLogic().InitMemberInfo("{\"users\":[]}").resultBool);
                Assert.Throws<WebException>(() => new WeChatLogic().SelectOrderStatus_wx(new WXPayRequest()));
                Assert.Throws<WebException>(() => new MallLogic().UdateOrderToPF(new Dictionary<string, object> { { "SheetNo", "WX0" }, { "Status", 1 } }));
                // The timed-out payment timer has no catch: its path reports false instead.
                Assert.False(new OrderLogic().UdateOrderToPF(new Dictionary<string, object> { { "SheetNo", "WX0" }, { "Status", 2 } }));
                Assert.Throws<WebException>(() => new MarketingLogic().GetMaketing(config.CustomerConfig));
                // Must return without throwing even though the platform cannot be reached.
                new ClientLogin().LogOutBranch();
            }
            // After the stopped fixture is disposed, the check with a null address passes again.
            Assert.True(logic.IntenetCheck(null));
        }
    }
}
