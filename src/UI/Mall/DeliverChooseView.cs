using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class DeliverChooseView : BaseForm, Interfaces.IDeliverChooseView
    {
        public DeliverChooseView()
        {
        }

        public void SetData(System.Data.DataSet orderDs) { throw new NotImplementedException("issue 8"); }

        public void Callback(Action<System.Collections.Generic.Dictionary<string, string>> callback) { throw new NotImplementedException("issue 8"); }
    }
}
