/*
 * Payment view contract set up with a sheet number, an amount as text, and a callback taking a
 * PayContext.
 */
using System;
using Quanerel.MSG.Business;
using Quanerel.MSG.Business.Pay;

namespace Quanerel.MSG.Assistant.UI.Mall.Interfaces
{
    /// <summary>
    /// 付款界面接口
    /// </summary>
    public interface IPaymentView
    {
        void InitData(string sheetno, string money, Action<PayContext> callback);
    }
}
