/*
 * Handles the order edit view. Load fetches an order's DataSet by sheet number through
 * IMicroOrderLogic and passes it to the view. Save packs the sheet number, address and delivery
 * time into a keyed dictionary for IMallLogic.UpdateOrder. Both services are injected through
 * ServiceDependency.
 */
using System;
using System.Collections.Generic;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Assistant.UI.Mall.Interfaces;
using Microsoft.Practices.ObjectBuilder;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Models;
using System.Data;
using Quanerel.MSG.Business;

namespace Quanerel.MSG.Assistant.UI.Mall.Presenters
{
    public class OrderEditViewPresenter : Presenter<IOrderEditView>
    {
        private IMicroOrderLogic microOrderLogic;
        private IMallLogic mallLogic;

        /// <summary>
        /// Read from the parent WorkItem's State under the key "CustConfig" on every access;
        /// nothing is cached.
        /// </summary>
        public CustomerConfig CustConfig { get { return (CustomerConfig)this.WorkItem.Parent.State["CustConfig"]; } }

        [ServiceDependency]
        public IMicroOrderLogic MicroOrderLogic { get => microOrderLogic; set => microOrderLogic = value; }

        [ServiceDependency]
        public IMallLogic MallLogic { get => mallLogic; set => mallLogic = value; }

        public void Load(string sheetNo)
        {
            DataSet ds = MicroOrderLogic.QueryBySheetNo(sheetNo);

            // The DataSet is passed to the view as returned, with no checks here.
            View.ViewData(ds);
        }

        /// <summary>
        /// 修改订单{收货地址、送货时间}
        /// </summary>
        /// <param name="sheetNo"></param>
        /// <param name="address"></param>
        /// <param name="deliveryDate"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public bool Save(string sheetNo, string address, DateTime deliveryDate, out string msg)
        {
            // msg is never set to anything else, so failures show up as a false return or an
            // exception from UpdateOrder.
            msg = "";
            Dictionary<string, object> config = new Dictionary<string, object>();
            config.Add("SheetNo", sheetNo);
            config.Add("Address", address);
            // The date is sent as text in 24-hour format with minutes but no seconds.
            config.Add("DeliveryDate", deliveryDate.ToString("yyyy-MM-dd HH:mm"));
            try
            {
                return MallLogic.UpdateOrder(config);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
