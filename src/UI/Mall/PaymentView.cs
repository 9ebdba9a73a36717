using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class PaymentView : BaseForm, Interfaces.IPaymentView
    {
        public PaymentView()
        {
        }

        public void InitData(string sheetno, string money, Action<Quanerel.MSG.Business.Pay.PayContext> callback) { throw new NotImplementedException("issue 8"); }
    }
}
