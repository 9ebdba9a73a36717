using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI
{
    public partial class TryReconnectFrom : BaseForm
    {
        public TryReconnectFrom()
        {
        }

        public void ShowDialog(Action<object> action, string msg) { throw new NotImplementedException("issue 3"); }
    }
}
