using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class LastSaleView : BaseForm, Interfaces.ILastSaleView
    {
        public LastSaleView()
        {
        }

        public void InitData(double payamt, double saleamt, double owtamt) { throw new NotImplementedException("issue 8"); }
    }
}
