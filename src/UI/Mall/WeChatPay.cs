using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class WeChatPay : BaseForm, Interfaces.IWeChatPay
    {
        public WeChatPay()
        {
        }

        public void InitData(Quanerel.MSG.Business.Pay.PayContext context) { throw new NotImplementedException("issue 8"); }
    }
}
