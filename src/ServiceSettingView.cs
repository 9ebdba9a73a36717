using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant
{
    [SmartPart]
    public partial class ServiceSettingView : UserControl, IServiceSettingView, IValidator
    {
        public ServiceSettingView()
        {
        }

        public ServiceSettingViewPresenter Presenter { get; set; }

        public void LoadIps(System.Net.IPAddress[] ips) { throw new NotImplementedException("issue 5"); }

        public bool Validate() { throw new NotImplementedException("issue 5"); }
    }
}
