/*
 * Shows the branch, customer and organ that the presenter's CustConfig holds for the selected
 * software type, and lets the user pick another branch or open the customer dialog. Data flows
 * from Presenter.PullData into CustConfig and from there to the three value labels through
 * ShowData. LoadData runs on the first Load and again from Check whenever the held branch is
 * missing or has another type than Presenter.GetProductId(). As IValidator and IFinashOperation
 * the page takes part in wizard validation and in the final save, which it delegates to the
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.SYS;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 网点设置页(最后一页)：门店数据库中所选类型的网点、客户和机构
    /// </summary>
    [SmartPart]
    public partial class BranchSettingView : UserControl, IBranchSettingView, IValidator, IFinashOperation
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        private BranchSettingViewPresenter _presenter;
        /// <summary>
        /// The setter links the injected presenter back to this view; Presenter stays null until
        /// injection, so no member that reads it may run before then.
        /// </summary>
        [CreateNew]
        public BranchSettingViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public BranchSettingView()
        {
            InitializeComponent();
            // 首次显示时从门店数据库取网点和客户(Presenter在构造之后注入)；以后每次显示前由BottomView.SetFinashBtn重取
            this.Load += new EventHandler(BranchSettingView_Load);
        }

        private void BranchSettingView_Load(object sender, EventArgs e)
        {
            LoadData();
            CheckUserInfo();
        }

        /// <summary>
        /// 从门店数据库取所选类型的网点和客户并显示
        /// </summary>
        public void LoadData()
        {
            try
            {
                Presenter.PullData();
            }
            catch (Exception ex)
            {
                // 数据库还未设置或连不上时，网点和客户保持为空，由CheckUserInfo提示
                log.Error(ex);
            }
            // Runs even after a failed pull, so the labels show whatever CustConfig holds at that
            // moment, blank for the missing parts.
            ShowData();
        }

        private void ShowData()
        {
            CustomerConfig config = Presenter.CustConfig;
            Branch branch = config.Branch;
            // A customer without a branch is shown as blank, so all three labels are either filled
            // from the branch's data or empty.
            Customer customer = branch == null ? null : config.Customer;
            lblBranchValue.Text = branch == null ? "" : branch.No + "  " + branch.Name;
            lblCustomerValue.Text = customer == null ? "" : customer.CustId + "  " + customer.CustName;
            lblOrganValue.Text = customer == null ? "" : customer.organNo + "  " + customer.organName;
        }

        /// <summary>
        /// 门店数据中没有该类型的网点或客户时提示用户
        /// </summary>
        public void CheckUserInfo()
        {
            ValidatorPrompt.Pass(Check());
        }

        /// <summary>
        /// 校验的提示(通过时为null)；所选类型变了时重新取数据
        /// </summary>
        public string Check()
        {
            Branch branch = Presenter.CustConfig.Branch;
            // Example: a held branch of type "A" while GetProductId() returns "B" forces a reload,
            // and the checks below read CustConfig again after it.
            if (branch == null || branch.ProductionType != Presenter.GetProductId())
                LoadData();
            // The messages are ordered: a missing branch is reported before a missing customer,
            // and the customer check can assume a branch exists.
            if (Presenter.CustConfig.Branch == null)
                return "门店数据库中没有客户软件类型为" + Presenter.GetProductId() + "的网点，请检查数据库设置";
            if (Presenter.CustConfig.Customer == null)
                return "门店数据库中没有网点" + Presenter.CustConfig.Branch.No + "的客户资料";
            return null;
        }

        public bool Validate()
        {
            // Because Check may reload data, validating can also change what the labels show.
            return ValidatorPrompt.Pass(Check());
        }

        public bool Save()
        {
            return Presenter.Save();
        }

        private void btnOrgan_Click(object sender, EventArgs e)
        {
            OrganDialogForm organ = Presenter.WorkItem.Items.Get<OrganDialogForm>("OrganDialogForm");
            organ.Branches = Presenter.GetBranchInfo(Presenter.GetProductId());
            // The callback receives a DataRow that must carry No, Name, BranchType, ProductionType
            // and CustId; the casts throw on a missing column or a DBNull value. It replaces the
            // branch, reloads its customer from the store database, records the branch number in
            // SysConfig.BranchNo and refreshes the labels.
            organ.InitData(obj =>
            {
                DataRow row = (DataRow)obj;
                Presenter.CustConfig.Branch = new Branch
                {
                    No = (string)row["No"],
                    Name = (string)row["Name"],
                    BranchType = (string)row["BranchType"],
                    ProductionType = (string)row["ProductionType"],
                    CustId = (int)row["CustId"]
                };
                // Null when the store database has no customer row for this CustId; ShowData then
                // leaves the customer and organ labels blank and Check reports it.
                Presenter.CustConfig.Customer = Presenter.WorkItem.Services.Get<Quanerel.MSG.Business.IBaseSysAdapterLogic>().GetLocalCustomerInfo(Presenter.CustConfig.Branch);
                Presenter.SysConfig.BranchNo = Presenter.CustConfig.Branch.No;
                ShowData();
            });
            organ.ShowDialog(ParentForm);
        }

        private void btnCustomer_Click(object sender, EventArgs e)
        {
            // Opening only after Check passes guarantees CustConfig.Customer is non-null for the
            // CustId lookup below.
            if (ValidatorPrompt.Pass(Check()))
            {
                CusDialogForm cus = Presenter.WorkItem.Items.Get<CusDialogForm>("CusDialogForm");
                var input = new Dictionary<string, object>();
                input["CustId"] = Presenter.CustConfig.Customer.CustId;
                cus.InitData(input, null);
                cus.ShowDialog(ParentForm);
            }
        }

        private void linkPlatform_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // AppSettings returns null when "ServerArea" is absent from the application
            // configuration.
            Presenter.OpenLink(ConfigurationManager.AppSettings["ServerArea"]);
        }
    }
}
