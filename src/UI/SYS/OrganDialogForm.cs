/*
 * A dialog that shows branches in a read-only, single-select grid and hands the chosen row to a
 * callback. Callers set Branches and call InitData before showing it. OK passes the current
 * DataRow to the callback and closes the dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    /// <summary>
    /// 机构选择：在门店数据库中所选类型的网点里选一个
    /// </summary>
    public partial class OrganDialogForm : BaseForm, Interfaces.IOrganDialogForm
    {
        private Action<object> _callback;

        public OrganDialogForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 可选的网点(列No、Name、BranchType、ProductionType、CustId)
        /// </summary>
        public DataTable Branches
        {
            set { dgvBranch.DataSource = value; }
        }

        /// <summary>
        /// 确定时以所选网点的DataRow回调
        /// </summary>
        public void InitData(Action<object> callback)
        {
            _callback = callback;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The grid is bound to a DataTable, so each bound item is a DataRowView. With no
            // current row, the callback is skipped but the dialog still closes with OK.
            DataRowView row = dgvBranch.CurrentRow == null ? null : dgvBranch.CurrentRow.DataBoundItem as DataRowView;
            if (row != null)
                _callback(row.Row);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
