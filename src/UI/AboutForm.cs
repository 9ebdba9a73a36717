/*
 * Shows the product name and the version read from this assembly; OK closes the form.
 */
using System;
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI
{
    /// <summary>
    /// 关于：产品名称和版本
    /// </summary>
    public partial class AboutForm : BaseForm
    {
        public AboutForm()
        {
            InitializeComponent();
            // The version is set here because the designer leaves this label empty, and it comes
            // from the assembly's own version number.
            this.lblVersion.Text = "版本：" + typeof(AboutForm).Assembly.GetName().Version;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
