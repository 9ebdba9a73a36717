/*
 * Shown when the main window closes, this dialog lets the user choose between exiting and hiding
 * to the tray. The caller registers a callback through InitData before showing it. OK reports the
 * choice, and Cancel closes without saving anything or calling back.
 */
using System;
using System.Windows.Forms;
using Quanerel.MSG.Common.Data;

namespace Quanerel.MSG.Assistant.UI
{
    /// <summary>
    /// 关闭主窗体时选择退出程序或最小化到托盘；“不再提醒”时记住选择(MainForm.OnClosing读取)
    /// </summary>
    public partial class CloseChooseFrom : BaseForm
    {
        /// <summary>
        /// 确定时回传选择："Exit"退出，"Hide"最小化到托盘
        /// </summary>
        private Action<object> callback;

        public CloseChooseFrom()
        {
            InitializeComponent();
        }

        public void InitData(Action<object> callback)
        {
            this.callback = callback;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string result = rbExit.Checked ? "Exit" : "Hide";
            // The choice is saved only when the don't-remind box is ticked, and both keys are
            // written together so a reader can check the flag first.
            if (cbRemind.Checked)
            {
                LocalDataStory.Insert("IsCloseRemind", true);
                LocalDataStory.Insert("CloseChooseFrm_Result", result);
            }
            // With no callback registered, the choice is still saved and the dialog still closes
            // with OK.
            if (callback != null) callback(result);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
