/*
 * Service-setting view contract that holds its presenter and accepts IP addresses.
 */
using System.Net;

namespace Quanerel.MSG.Assistant
{
    public interface IServiceSettingView
    {
        ServiceSettingViewPresenter Presenter { get; set; }

        void LoadIps(IPAddress[] ips);
    }
}
