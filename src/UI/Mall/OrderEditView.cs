using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class OrderEditView : BaseForm, Interfaces.IOrderEditView
    {
        public OrderEditView()
        {
        }

        public void ViewData(System.Data.DataSet dsOrder) { throw new NotImplementedException("issue 8"); }

        public void InitData(string sheetNo) { throw new NotImplementedException("issue 8"); }
    }
}
