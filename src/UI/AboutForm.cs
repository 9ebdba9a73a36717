using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI
{
    public partial class AboutForm : BaseForm
    {
        public AboutForm()
        {
        }
    }
}
