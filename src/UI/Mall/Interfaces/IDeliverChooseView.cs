/*
 * Delivery-place chooser contract: it is given an order DataSet and a callback that takes string
 * key-value pairs.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Quanerel.MSG.Assistant.UI.Mall.Interfaces
{
    /// <summary>
    /// 送货地点选择界面
    /// </summary>
    public interface IDeliverChooseView
    {
        void SetData(DataSet orderDs);

        void Callback(Action<Dictionary<string,string>> callback);
    }
}
