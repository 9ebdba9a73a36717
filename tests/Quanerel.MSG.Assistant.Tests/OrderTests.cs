/*
 * Drives the mall order page end to end. OrderFixture builds one store shared by every OrderTests
 * test: a temp working folder, a test database with the order tables and config rows, the platform
 * fixture, and a MallWorkItem whose root hosts MallService on a free port. Each test places its
 * own orders on the platform, which pushes them into that database. The tests then call
 * OrderViewPresenter and the payment and order logic services. They check the local rows with
 * QueryBySheetNos, the platform's copy with Platform.Order, and printed slips in
 * Print/printer.txt. Because the store is shared, tests check only their own sheet numbers, or
 * counts relative to a value read first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Newtonsoft.Json.Linq;
using Quanerel.MSG.Assistant.Services;
using Quanerel.MSG.Assistant.UI.Mall;
using Quanerel.MSG.Assistant.UI.Mall.Presenters;
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.Pay;
using Quanerel.MSG.Common;
using Quanerel.MSG.Common.Data;
using Quanerel.MSG.Models;
using Xunit;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The store of OrderTests: a store database with the order tables, the platform stand-in, and
    /// the mall work item under a root work item, hosting MallService so that orders placed on the
    /// stand-in are pushed into the database.
    /// </summary>
    public sealed class OrderFixture : IDisposable
    {
        /// <summary>
        /// Captured before the constructor moves into Dir, so Dispose can restore it.
        /// </summary>
        private readonly string oldDir = Environment.CurrentDirectory;
        /// <summary>
        /// Public so tests can reach the print file inside it.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        public readonly TestDb Db = new TestDb();
        public readonly PlatformFixture Platform = new PlatformFixture();
        public readonly WorkItem Mall;
        public readonly ConfigInfo ConfigInfo;

        public OrderFixture()
        {
            Directory.CreateDirectory(Dir);
            Environment.CurrentDirectory = Dir;
            // Port 0 lets the OS choose a free port, which is read and released for MallService to
            // bind later.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
            listener.Stop();
            // Production type "1" selects the mall tables and the mall edition.
            var sys = new SysConfig { DbConfig = Db.Config, ServiceConfig = new ServiceConfig { Ip = "127.0.0.1", Port = port }, ProductionType = "1" };
            XmlUtils.Serializer(sys, BaseSysAdapterLogic.ConfigFile);
            var bsa = new BaseSysAdapterLogic();
            // SetSysConfig reads the file just written and returns the ConfigInfo used from here
            // on.
            ConfigInfo = bsa.SetSysConfig();
            // Creates the order tables for production type "1" before anything writes orders.
            new DbTableCheck().Check(bsa, "1");
            // Stores the config in the database, so database-side reads see the same customer and
            // branch.
            bsa.InsertOrUpdateConfigData(ConfigInfo);
            ServicesConfig.StoryData["ConfigInfo"] = ConfigInfo;

            var root = new WorkItem();
            // The mall work item and the register read ConfigInfo from the root's state, so it is
            // set before they are added.
            root.State["ConfigInfo"] = ConfigInfo;
            root.Services.AddNew<ServiceRegister, IServiceRegister>();
            Mall = root.Items.AddNew<MallWorkItem>("MallWorkItem");
            // The host is started only after MallWorkItem is added, on the root that holds the
            // register.
            root.Services.Get<IServiceRegister>().ServiceStart(root);
        }

        /// <summary>
        /// Places an order on the stand-in (pushed to MallService) and returns its sheet no.
        /// </summary>
        public string Order(string pay, string deliveryMode = "1")
        {
            // Orders are placed for the configured branch, so the platform pushes them to this
            // store.
            var result = Platform.PlaceOrder(ConfigInfo.CustomerConfig.Branch.No, pay, deliveryMode);
            // On failure, the platform's error text becomes the assertion message.
            Assert.True(result.resultBool, result.resultError);
            return (string)((JObject)result.Message)["SheetNo"];
        }

        public string Printed
        {
            // Read fresh on each access, so the value includes slips printed since the last read.
            get { return File.ReadAllText(Path.Combine(Dir, "Print", "printer.txt")); }
        }

        public void Dispose()
        {
            Db.Dispose();
            // The host is stopped on the root that started it, to release the port.
            Mall.RootWorkItem.Services.Get<IServiceRegister>().ServiceStop(Mall.RootWorkItem);
            ServicesConfig.StoryData.Remove("ConfigInfo");
            // The old directory is restored before Dir is deleted, as Windows won't delete the
            // current directory.
            Environment.CurrentDirectory = oldDir;
            Platform.Dispose();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// The order page's actions through OrderViewPresenter (and the order dialogs' presenters and
    /// logic) as MallWorkItem builds them, on a real store database and the platform stand-in.
    /// </summary>
    public class OrderTests : IClassFixture<OrderFixture>
    {
        private readonly OrderFixture store;
        private readonly OrderViewPresenter presenter;

        public OrderTests(OrderFixture store)
        {
            this.store = store;
            // The presenter comes from an OrderView added to the mall work item, so it is wired
            // with that item's services.
            presenter = store.Mall.SmartParts.AddNew<OrderView>("OrderView").Presenter;
        }

        private DataRow Row(string sheetNo)
        {
            // The first row of the first table for the one sheet asked for.
            return presenter.QueryBySheetNos(new List<string> { sheetNo }).Tables[0].Rows[0];
        }

        private string PlatformValue(string sheetNo, string name)
        {
            return (string)store.Platform.Order(sheetNo)[name];
        }

        private DataSet Search(string status, string mode, string flag, string keywords)
        {
            // Searches from one day back to one minute ahead, so orders just placed are included.
            // Each comma-separated filter becomes a list of codes.
            return presenter.QueryOrderData(DateTime.Now.AddDays(-1), DateTime.Now.AddMinutes(1), status.Split(',').ToList(),
                mode.Split(',').ToList(), flag.Split(',').ToList(), keywords);
        }

        [Fact]
        public void SearchFiltersByStatusDeliveryModePayFlagAndKeyword()
        {
            // The QR order uses delivery mode 1 and the online order mode 0, so each filter
            // excludes a known sheet.
            string qr = store.Order("qr", "1");
            string online = store.Order("online", "0");
            Func<DataSet, string[]> sheets = ds => ds.Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["Sheet_No"]).ToArray();

            Assert.Contains(qr, sheets(Search("0", "1", "0", "")));
            // Mode 1 alone excludes the online order.
            Assert.DoesNotContain(online, sheets(Search("0", "1", "0,1", "")));
            // Pay flag 0 alone excludes the online order, because it is placed as paid.
            Assert.DoesNotContain(online, sheets(Search("0", "0,1", "0", "")));
            // Both orders are new, status 0, so statuses 1, 2 and 9 exclude them.
            Assert.DoesNotContain(qr, sheets(Search("1,2,9", "0,1", "0,1", "")));
            // The keyword also matches the contact phone, and this order's phone picks out only
            // the online order.
            Assert.Equal(new[] { online }, sheets(Search("0", "0,1", "0,1", (string)Row(online)["ContactTel"])));
            DataRow row = Search("0", "1", "0", qr).Tables[0].Rows[0];
            // Rows come back unselected, with the display text added for the delivery mode, status
            // and pay flag codes.
            Assert.Equal(false, row["IsChecked"]);
            Assert.Equal("送货上门", row["DeliveryName"]);
            Assert.Equal("已下单", row["StatusName"]);
            Assert.Equal("未支付", row["PayFlagname"]);
        }

        [Fact]
        public void DetailEndsWithTotalsRowIncludingDeliveryFee()
        {
            string sheetNo = store.Order("qr", "1");

            DataTable detail = presenter.QueryOrderDetail(sheetNo);

            // The last row holds the totals, and every row before it is an order line.
            DataRow total = detail.Rows[detail.Rows.Count - 1];
            decimal items = detail.Rows.Cast<DataRow>().Take(detail.Rows.Count - 1).Sum(r => (decimal)r["SaleAmt"]);
            // The total is the sum of the lines plus the 5 delivery fee; lines of 7 and 18.5, for
            // example, give 30.5.
            Assert.Equal(items + 5m, (decimal)total["SaleAmt"]);
            Assert.Equal("含运费5.00元", total["Memo"]);
        }

        [Fact]
        public void EditChangesAddressAndDeliveryTimeLocallyAndOnThePlatform()
        {
            string sheetNo = store.Order("qr", "1");
            var edit = store.Mall.Items.AddNew<OrderEditView>("OrderEditView");
            string msg;

            // The time is given with 59 seconds, but the row stores 14:30:00, so seconds are
            // dropped on save.
            Assert.True(edit.Presenter.Save(sheetNo, "新地址8号", new DateTime(2030, 1, 2, 14, 30, 59), out msg));

            Assert.Equal("新地址8号", Row(sheetNo)["Address"]);
            Assert.Equal(new DateTime(2030, 1, 2, 14, 30, 0), Row(sheetNo)["DeliveryDate"]);
            // The new address is also sent to the platform's copy of the order.
            Assert.Equal("新地址8号", PlatformValue(sheetNo, "Address"));
        }

        [Fact]
        public void CancelVoidsTheOrdersLocallyAndOnThePlatform()
        {
            string sheetNo = store.Order("qr", "1");

            // OrderCancel returns OK when the cancel succeeds.
            Assert.Equal(System.Windows.Forms.DialogResult.OK, presenter.OrderCancel(new List<string> { sheetNo }));

            // Status "9" is set both in the local row and on the platform.
            Assert.Equal("9", Row(sheetNo)["Status"]);
            Assert.Equal("9", PlatformValue(sheetNo, "Status"));
        }

        [Fact]
        public void DeliverSetsCourierPrintsTheSlipWithPayUrlAndReprintNeedsDelivering()
        {
            string sheetNo = store.Order("qr", "1");
            string msg;
            // A reprint is refused while the order is not yet out for delivery.
            Assert.False(presenter.PrintAgain(new List<string> { sheetNo }, out msg));
            Assert.Equal("只能选择状态为【配送中】的订单进行重打印操作！", msg);
            DataTable grid = Search("0", "1", "0", sheetNo).Tables[0];
            // Marks the row as selected, which CheckTheGoodsSendBefore picks up.
            grid.Rows[0]["IsChecked"] = true;

            // Delivers the checked rows with courier code "04" and the courier's name.
            Assert.True(presenter.DeliverOrder(presenter.CheckTheGoodsSendBefore(grid), "04", "赵六"));

            DataRow row = Row(sheetNo);
            // Status "1" means out for delivery, and the delivery flow number starts with "PS".
            Assert.Equal("1", row["Status"]);
            Assert.Equal("赵六", row["SendmanName"]);
            Assert.StartsWith("PS", (string)row["FlowNo"]);
            Assert.Equal("1", PlatformValue(sheetNo, "Status"));
            Assert.Equal("04", PlatformValue(sheetNo, "DeliveryMan"));
            string payUrl = PlatformValue(sheetNo, "PayUrl");
            // The slip names the courier and ends with the platform's pay URL for QR payment.
            Assert.Contains("送货人：赵六", store.Printed);
            Assert.Contains("微信扫码支付：" + payUrl, store.Printed);

            // Length before the reprint, used to tell when the reprint has been written.
            int length = store.Printed.Length;
            Assert.True(presenter.PrintAgain(new List<string> { sheetNo }, out msg));
            // The reprint is written asynchronously, so this waits up to 50 × 100 ms = 5 s for the
            // file to grow.
            for (int i = 0; i < 50 && store.Printed.Length == length; i++) Thread.Sleep(100);
            // Splitting on the sheet marker gives one piece more than there are slips, so 3 pieces
            // mean 2 slips.
            Assert.Equal(2, store.Printed.Split(new[] { "单号：" + sheetNo }, StringSplitOptions.None).Length - 1);

            // The printer can't be written (its path is a folder): the reprint is reported as failed.
            // (The message box opens on a pool thread; under Mono it would leave that thread a WinForms
            // context, which stalls later web requests run there.)
            string printer = Path.Combine(store.Dir, "Print", "printer.txt");
            // The slips printed so far, written back after the printer path is restored.
            string kept = store.Printed;
            // A folder at the printer file's path makes the write fail.
            File.Delete(printer);
            Directory.CreateDirectory(printer);
            // With AutoInstall off, the pool thread that opens the message box doesn't get a
            // WinForms synchronization context installed.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            try
            {
                // PrintAgain still returns true, and the failure appears later as a message box.
                Assert.True(presenter.PrintAgain(new List<string> { sheetNo }, out msg));
                Form box = null;
                // Polls up to 100 × 100 ms = 10 s for the box.
                for (int i = 0; i < 100 && box == null; i++)
                {
                    Thread.Sleep(100);
                    box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                }
                Assert.NotNull(box);
                box.Invoke(new Action(box.Close));
            }
            finally
            {
                // Turns AutoInstall back on and puts back the file with the earlier slips for the
                // rest of the shared store.
                WindowsFormsSynchronizationContext.AutoInstall = true;
                Directory.Delete(printer);
                File.WriteAllText(printer, kept);
            }
        }

        [Fact]
        public void SettleOfAPaidOrderCompletesItAndPrintsTheSale()
        {
            // Delivery mode 0 with online payment: the order is already paid when it arrives.
            string sheetNo = store.Order("online", "0");
            string msg;

            Assert.True(presenter.SettleByPaidOrder(sheetNo, out msg), msg);

            DataSet flag = presenter.QueryOrderNewFlag(sheetNo);
            // The first column is the status, "2" for completed, and the second is the pay flag,
            // "1" for paid.
            Assert.Equal("2", flag.Tables[0].Rows[0][0]);
            Assert.Equal("1", flag.Tables[0].Rows[0][1]);
            Assert.Equal("2", PlatformValue(sheetNo, "Status"));
            // Settling prints a sale receipt into the same printer file.
            Assert.Contains("销售小票", store.Printed);
        }

        [Fact]
        public void CashPaymentOfAnUnpaidOrderRecordsItAndCompletesTheOrder()
        {
            string sheetNo = store.Order("qr", "1");
            // The amount due is the order amount plus the delivery fee, converted to double for
            // PayContext.
            double total = (double)((decimal)Row(sheetNo)["Amount"] + (decimal)Row(sheetNo)["DeliveryFee"]);
            // 100 is paid in cash, and the change is 100 minus the total.
            var context = new PayContext { SheetNo = sheetNo, PayWay = "RMB", Total = total, PayMoney = 100, ReturnAmt = 100 - total };

            Assert.True(store.Mall.Services.Get<IPaymentLogic>().Pay(context));

            // Single also asserts that the payment wrote exactly one pay flow row.
            DataRow flow = store.Mall.Services.Get<IMicroOrderLogic>().GetPayFlow(sheetNo).Tables[0].Rows.Cast<DataRow>().Single();
            Assert.Equal("RMB", flow["PayWay"]);
            Assert.Equal("1", flow["PayStatus"]);
            // The summed paid amount equals the total, not the 100 handed over.
            Assert.Equal((decimal)total, store.Mall.Services.Get<IMicroOrderLogic>().SelectSumpayAmt(sheetNo));
            Assert.Equal("2", Row(sheetNo)["Status"]);
            Assert.Equal("1", PlatformValue(sheetNo, "PayFlag"));
        }

        [Fact]
        public void TimedOutOnlinePaymentsAreRecordedOnce()
        {
            // An online order left unpaid, so its payment flow can time out.
            string sheetNo = store.Order("unpaid", "1");
            // Lists the payment sheet numbers of flows older than the given number of seconds.
            Func<int, string[]> timedOut = seconds => presenter.QueryOnliepaymentFlow(seconds).Tables[0].Rows.Cast<DataRow>()
                .Select(r => (string)r["wxsheetno"]).ToArray();
            // Right after placing, the flow isn't older than an hour.
            Assert.DoesNotContain(sheetNo, timedOut(3600));
            // Sleeping 1.1 s makes the flow older than the 1 s limit below.
            Thread.Sleep(1100);
            Assert.Contains(sheetNo, timedOut(1));

            // Recording the pay flow marks the order paid and completed.
            Assert.True(presenter.InsertPayFlow(sheetNo));

            // Once recorded, the sheet no longer appears as timed out, so it is recorded only
            // once.
            Assert.DoesNotContain(sheetNo, timedOut(1));
            Assert.Equal("1", Row(sheetNo)["PayFlag"]);
            Assert.Equal("2", PlatformValue(sheetNo, "Status"));
        }

        [Fact]
        public void NewOrdersAreCountedAndAnnouncedOnceAfterTheWatermark()
        {
            // The watermark is one second back, so the order placed next is newer than it.
            DateTime watermark = DateTime.Now.AddSeconds(-1);
            int count = presenter.GetNoDealSheetCount();
            string sheetNo = store.Order("qr", "1");

            // The unhandled count goes up by exactly the one new order.
            Assert.Equal(count + 1, presenter.GetNoDealSheetCount());
            DataTable news = presenter.QueryBySheetCreateDate(watermark).Tables[0];
            // The rows come back with the newest order last.
            Assert.Equal(sheetNo, news.Rows[news.Rows.Count - 1]["Sheet_No"]);
            // The view moves the watermark to the text of the last CreateDate (whole seconds).
            DateTime.TryParse(news.Rows[news.Rows.Count - 1]["CreateDate"].ToString(), out watermark);
            // After moving the watermark to the last CreateDate, the same query finds nothing, so
            // no order is announced twice.
            Assert.Equal(0, presenter.QueryBySheetCreateDate(watermark).Tables[0].Rows.Count);

            // The page polls while it is shown (the notifier announces the orders), and no more once it is disposed.
            var page = store.Mall.SmartParts.AddNew<OrderView>("PolledOrderView");
            // The page announces new orders through this notifier while it is shown.
            var notifier = store.Mall.Items.AddNew<TaskNotifier>("TaskNotifier");
            using (var host = new Form())
            {
                host.Controls.Add(page);
                // Showing the host form starts the page's polling.
                host.Show();
                // Within 6 s the poll finds unannounced orders and shows the notifier.
                Assert.True(Pump(6000, () => notifier.Visible));
                // Once the page is disposed its polling stops, so the hidden notifier stays hidden
                // for the next 6 s.
                page.Dispose();
                notifier.Hide();
                Assert.False(Pump(6000, () => notifier.Visible));
            }
        }

        /// <summary>
        /// Pumps messages every 50 ms until the condition holds or the time runs out. It returns
        /// the condition checked once more, so a state reached at the deadline still counts.
        /// </summary>
        private static bool Pump(int milliseconds, Func<bool> until)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end && !until(); Thread.Sleep(50))
                Application.DoEvents();
            return until();
        }
    }
}
