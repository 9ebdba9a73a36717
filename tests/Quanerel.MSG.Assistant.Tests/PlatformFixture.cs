using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Quanerel.MSG.Business;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Assistant.Tests
{
    /// <summary>
    /// The platform stand-in (stubs/Platform, built with the solution) started with mono on a free
    /// port, with PlatformClient.BaseAddress pointed at it until Dispose. Use it as an
    /// IClassFixture or in a using block; each instance has its own fresh state.
    /// </summary>
    public sealed class PlatformFixture : IDisposable
    {
        private readonly Process process;
        private readonly string previousAddress;
        private readonly StringBuilder output = new StringBuilder();

        public PlatformFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseAddress = "http://127.0.0.1:" + Port + "/";

            string exe = Path.Combine(TestDb.RepoRoot, "stubs", "Platform", "bin", "Debug", "net48", "Platform.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + Port)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            process.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();

            previousAddress = PlatformClient.BaseAddress;
            PlatformClient.BaseAddress = BaseAddress;
            for (int i = 0; !new BaseSysAdapterLogic().IntenetCheck(BaseAddress); i++)
            {
                if (i == 100 || process.HasExited) throw new InvalidOperationException("platform stand-in did not start: " + Output);
                Thread.Sleep(100);
            }
        }

        public int Port { get; private set; }

        /// <summary>
        /// http://127.0.0.1:port/ (the ServerArea of the stand-in)
        /// </summary>
        public string BaseAddress { get; private set; }

        /// <summary>
        /// What the stand-in printed (one line per call that changed or read its state)
        /// </summary>
        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        /// <summary>
        /// Places an order for a registered branch and pushes it to the branch's MallService.
        /// pay: "qr" (pay by QR on delivery), "online" (paid online) or "unpaid" (online, not paid);
        /// deliveryMode "1" delivery / "0" pick-up. Message is the order JSON (JObject) even when
        /// the push failed (resultBool false, resultError says why); the order stays on the platform.
        /// </summary>
        public ResultEntity PlaceOrder(string branchNo, string pay = "qr", string deliveryMode = "1")
        {
            return PlatformClient.Call(BaseAddress, "admin/order", new { BranchNo = branchNo, Pay = pay, DeliveryMode = deliveryMode });
        }

        /// <summary>
        /// Marks the WeChat payment of a sheet (order sheet no or WeChat sheet no) paid.
        /// </summary>
        public ResultEntity MarkPaid(string sheetNo)
        {
            return PlatformClient.Call(BaseAddress, "admin/paid", new { SheetNo = sheetNo });
        }

        /// <summary>
        /// The whole state: SysTime, Branches[], Logouts[], Orders[], Members{custId: [openid]}
        /// </summary>
        public JObject State()
        {
            return (JObject)PlatformClient.Call(BaseAddress, "admin/state", null).Message;
        }

        /// <summary>
        /// One order as the platform holds it (the pushed fields plus CustId, Status, DeliveryMan,
        /// Paid, PayUrl, Pushed, PushError), or null when unknown.
        /// </summary>
        public JObject Order(string sheetNo)
        {
            return PlatformClient.Call(BaseAddress, "admin/state", new { SheetNo = sheetNo }).Message as JObject;
        }

        /// <summary>
        /// Stops the stand-in (the platform becomes unreachable); PlatformClient still points at it.
        /// </summary>
        public void Stop()
        {
            if (!process.HasExited)
            {
                process.Kill();
                process.WaitForExit();
            }
        }

        public void Dispose()
        {
            Stop();
            process.Dispose();
            PlatformClient.BaseAddress = previousAddress;
        }
    }
}
