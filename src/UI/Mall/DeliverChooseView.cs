/*
 * Dialog for choosing a delivery person. Each time it is shown, it reloads the branch's delivery
 * people using the branch number from the ConfigInfo in root state. It then binds the first table
 * to the list with nothing selected. OK, by button or double-click, refuses to close until a row
 * is chosen and then closes with DialogResult.OK. The caller then uses Callback to receive the
 * chosen number and name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Business;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 送货人选择：列出本网点的送货人，确定时须选中一人
    /// </summary>
    public partial class DeliverChooseView : BaseForm, IDeliverChooseView
    {
        public DeliverChooseView()
        {
            InitializeComponent();
        }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        [ServiceDependency]
        public IMicroOrderLogic MicroOrderLogic { get; set; }

        /// <summary>
        /// 每次打开时重新读取送货人
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // OnVisibleChanged also fires when the form is hidden; only becoming visible reloads
            // the list.
            if (Visible)
            {
                ConfigInfo configInfo = (ConfigInfo)WorkItem.RootWorkItem.State["ConfigInfo"];
                SetData(MicroOrderLogic.QueryDeliveryMan(configInfo.CustomerConfig.Branch.No));
            }
        }

        /// <summary>
        /// 显示送货人(列ManNo、ManName)
        /// </summary>
        public void SetData(DataSet orderDs)
        {
            lbDeliveryMan.DisplayMember = "ManName";
            lbDeliveryMan.ValueMember = "ManNo";
            lbDeliveryMan.DataSource = orderDs.Tables[0];
            // Clearing the selection keeps the first row from being taken as a choice the user
            // never made.
            lbDeliveryMan.SelectedIndex = -1;
        }

        /// <summary>
        /// 把选中的送货人(chooseDeliver编号、chooseDeliverName名称)交给callback
        /// </summary>
        public void Callback(Action<Dictionary<string, string>> callback)
        {
            // Assumes a row is selected, which btnOk_Click ensures before returning OK. For
            // example, a row with ManNo 7 and ManName Li gives chooseDeliver "7" and
            // chooseDeliverName "Li".
            DataRowView row = (DataRowView)lbDeliveryMan.SelectedItem;
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("chooseDeliver", row["ManNo"].ToString());
            dic.Add("chooseDeliverName", row["ManName"].ToString());
            callback(dic);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (lbDeliveryMan.SelectedItem == null)
            {
                MessageBoxEx.Show("请选择送货人！");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
