using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    public partial class CusDialogForm : BaseForm, Interfaces.ICusDialogForm
    {
        public CusDialogForm()
        {
        }

        public void InitData(System.Collections.Generic.Dictionary<string, object> inputParameter, Action<System.Collections.Generic.Dictionary<string, object>> callback) { throw new NotImplementedException("issue 5"); }
    }
}
