using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI
{
    public partial class CloseChooseFrom : BaseForm
    {
        public CloseChooseFrom()
        {
        }

        public void InitData(Action<object> callback) { throw new NotImplementedException("issue 6"); }
    }
}
