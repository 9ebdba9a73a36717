/*
 * Edits one order's delivery address and delivery time. InitData keeps the sheet number and asks
 * the presenter to load that order, and ViewData fills the controls from the first row of a
 * DataSet. Saving sends the kept sheet number, the trimmed address and the picker value to the
 * presenter, and the form closes with OK only when the presenter reports success.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Controls;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Quanerel.MSG.Assistant.UI.Mall.Presenters;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 订单修改：收货地址和送货时间
    /// </summary>
    public partial class OrderEditView : BaseForm, IOrderEditView
    {
        private OrderEditViewPresenter _presenter;

        private string sheetNo;

        public OrderEditView()
        {
            InitializeComponent();
        }

        [CreateNew]
        public OrderEditViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                // Hands this form back to the injected presenter so the presenter can reach its
                // view.
                _presenter.View = this;
            }
        }

        public void InitData(string sheetNo)
        {
            this.sheetNo = sheetNo;
            Presenter.Load(sheetNo);
        }

        public void ViewData(DataSet dsOrder)
        {
            DataRow dr = dsOrder.Tables[0].Rows[0];
            lblSheetNo.Text = dr["Sheet_No"].ToString().Trim();
            txtAddress.Text = dr["Address"].ToString();
            // A null DeliveryDate falls back to the current time, because the picker cannot hold a
            // DBNull.
            dtpDeliveryDate.Value = dr["DeliveryDate"] == DBNull.Value ? DateTime.Now : Convert.ToDateTime(dr["DeliveryDate"]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                string msg;
                if (Presenter.Save(sheetNo, txtAddress.Text.Trim(), dtpDeliveryDate.Value, out msg))
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    // On false the dialog stays open, and the msg from the presenter is appended
                    // to the error text.
                    MessageBoxEx.Show("保存失败！" + msg);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.Show(ex.Message);
            }
        }
    }
}
