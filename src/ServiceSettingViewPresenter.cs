/*
 * Backs the service settings page. It fills the view with this machine's IPv4 addresses and
 * reports whether a TCP port already has an active listener on the machine.
 */
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Quanerel.MSG.Business;
using Quanerel.MSG.Common.Utils;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Models;
using Microsoft.Practices.CompositeUI;
using System.Windows.Forms;


namespace Quanerel.MSG.Assistant
{
    public class ServiceSettingViewPresenter : Presenter<IServiceSettingView>
    {
        public SysConfig SysConfig
        {
            get
            {
                // Read from the parent work item's "ConfigInfo" state on every access.
                return ((ConfigInfo)WorkItem.Parent.State["ConfigInfo"]).SystemConfig;
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        public void Save()
        {
        }

        /// <summary>
        /// 加载Ip列表
        /// </summary>
        public void LoadIpCombox()
        {
            // Resolves this machine's own host name through DNS; a resolution failure surfaces as
            // an exception from the Dns call.
            var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
            // With no addresses at all, the view is not asked to load anything.
            if (hostEntry.AddressList.Length >= 1)
            {
                // Keeps only IPv4 (InterNetwork) entries, so IPv6 addresses are dropped; the
                // result may be empty and is still passed to the view.
                var ipV4s = hostEntry.AddressList.Where(t => t.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork).ToArray();
                View.LoadIps(ipV4s);
            }
        }

        public bool TestServiceInUse(int port)
        {
            return TestPortInUse(port);
        }

        private bool TestPortInUse(int port)
        {
            bool isServiceInUse = false;
            IPEndPoint[] listeners = IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners();
            foreach (var ipEndPoint in listeners)
            {
                if (ipEndPoint.Port == port)
                {
                    isServiceInUse = true;
                    break;
                }
            }
            return isServiceInUse;
        }
    }
}
