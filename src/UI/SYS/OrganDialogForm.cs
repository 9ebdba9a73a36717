using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    public partial class OrganDialogForm : BaseForm, Interfaces.IOrganDialogForm
    {
        public OrganDialogForm()
        {
        }

        public void InitData(Action<object> callback) { throw new NotImplementedException("issue 5"); }
    }
}
