/*
 * A settings page for the local service address. On load it asks the presenter for the IP list and
 * shows the saved address. Check validates the entered port and IP, tests whether the port is in
 * use, and on success writes the address into the presenter's SysConfig. Validate hands Check's
 * message to ValidatorPrompt.Pass.
 */
using System;
using System.Net;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 服务设置页：本机服务的IP和端口
    /// </summary>
    [SmartPart]
    public partial class ServiceSettingView : UserControl, IServiceSettingView, IValidator
    {
        private ServiceSettingViewPresenter _presenter;
        /// <summary>
        /// [CreateNew] makes ObjectBuilder build a fresh presenter. The setter links that presenter
        /// back to this view, so assigning null would throw.
        /// </summary>
        [CreateNew]
        public ServiceSettingViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public ServiceSettingView()
        {
            InitializeComponent();
            this.Load += new EventHandler(ServiceSettingView_Load);
        }

        private void ServiceSettingView_Load(object sender, EventArgs e)
        {
            Presenter.LoadIpCombox();
            ServiceConfig config = Presenter.SysConfig.ServiceConfig;
            // The saved IP and port are shown only when a port was saved; otherwise the controls
            // keep whatever LoadIpCombox left in them.
            if (config != null && !String.IsNullOrEmpty(config.Port))
            {
                cmbIp.Text = config.Ip;
                txtPort.Text = config.Port;
            }
        }

        public void LoadIps(IPAddress[] ips)
        {
            cmbIp.Items.Clear();
            foreach (IPAddress ip in ips)
            {
                cmbIp.Items.Add(ip.ToString());
            }
            // An empty address list leaves no selection and an empty IP text.
            if (cmbIp.Items.Count > 0)
                cmbIp.SelectedIndex = 0;
        }

        /// <summary>
        /// 服务地址(IP可从列表选或直接输入)
        /// </summary>
        public void SetService(string ip, string port)
        {
            cmbIp.Text = ip;
            txtPort.Text = port;
        }

        /// <summary>
        /// 校验的提示(通过时为null)；通过时地址记入SysConfig.ServiceConfig
        /// </summary>
        public string Check()
        {
            int port;
            string portText = txtPort.Text.Trim();
            if (portText.Length == 0)
                return "请输入服务端口";
            // For example, "8080" passes, while "0", "70000" and "80a" fail here.
            if (!int.TryParse(portText, out port) || port < 1 || port > 65535)
                return "服务端口必须是1-65535之间的数字";
            if (cmbIp.Text.Trim().Length == 0)
                return "请选择服务IP";
            // 已保存的端口由本程序的服务占用，再次设置时不算被占用
            ServiceConfig saved = Presenter.SysConfig.ServiceConfig;
            // This needs a ConfigInfo stored under "ConfigInfo" in the parent work item's state.
            bool hasConfig = ((ConfigInfo)Presenter.WorkItem.Parent.State["ConfigInfo"]).HasConfig;
            // The ports are compared as trimmed text. With "8080" saved, entering "8080" skips the
            // in-use test, while "08080" is still tested.
            bool ownPort = hasConfig && saved != null && saved.Port == portText;
            if (!ownPort && Presenter.TestServiceInUse(port))
                return "端口" + port + "已被占用，请换一个端口";
            // The address is written only after every check has passed, so a failed check leaves
            // the earlier ServiceConfig in place.
            Presenter.SysConfig.ServiceConfig = new ServiceConfig { Ip = cmbIp.Text.Trim(), Port = portText };
            return null;
        }

        public bool Validate()
        {
            return ValidatorPrompt.Pass(Check());
        }
    }
}
