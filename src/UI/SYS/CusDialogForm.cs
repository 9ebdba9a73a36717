using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    /// <summary>
    /// 平台上的客户信息(按网点的客户编号取)
    /// </summary>
    public partial class CusDialogForm : BaseForm, Interfaces.ICusDialogForm
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        private Action<Dictionary<string, object>> _callback;
        private Dictionary<string, object> _values;

        private CusDialogFormPresenter _presenter;
        [CreateNew]
        public CusDialogFormPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public CusDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// inputParameter["CustId"]为客户编号；确定时以平台上的客户信息回调(callback可为null)
        /// </summary>
        public void InitData(Dictionary<string, object> inputParameter, Action<Dictionary<string, object>> callback)
        {
            _callback = callback;
            _values = new Dictionary<string, object>();
            CustInfo info = null;
            try
            {
                info = Presenter.BaseSysAdapterService.GetCustInfo(Convert.ToInt32(inputParameter["CustId"]));
            }
            catch (Exception ex)
            {
                log.Error(ex);
                MessageBoxEx.Show("连接平台失败，请检查网络", "通讯助手", MessageBoxButtons.OK);
            }
            if (info != null)
            {
                _values["CustId"] = info.CustId;
                _values["CustName"] = info.CustName;
                _values["organNo"] = info.organNo;
                _values["organName"] = info.organName;
                _values["ProductionType"] = info.ProductionType;
            }
            lblCustIdValue.Text = info == null ? "平台上没有该客户" : info.CustId.ToString();
            lblCustNameValue.Text = info == null ? "" : info.CustName;
            lblOrganValue.Text = info == null ? "" : info.organNo + "  " + info.organName;
            lblTypeValue.Text = info == null ? "" : info.ProductionType;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (_callback != null)
                _callback(_values);
            this.DialogResult = DialogResult.OK;
        }
    }
}
