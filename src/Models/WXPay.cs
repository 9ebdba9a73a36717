/*
 * Defines the request and the result for a payment result query, plus PollQuery, a queue item for
 * an order whose result is still pending.
 */
using System;

namespace Quanerel.MSG.Models
{
    /// <summary>
    /// 微信支付结果查询请求
    /// </summary>
    public class WXPayRequest
    {
        public int CustID { get; set; }

        public string BranchNo { get; set; }

        public string OnLineOrderID { get; set; }
    }

    /// <summary>
    /// 微信支付结果：resultBool为true表示已支付
    /// </summary>
    public class WXPayResult
    {
        public bool resultBool { get; set; }

        public string resultError { get; set; }
    }

    /// <summary>
    /// 待查询支付结果的队列项
    /// </summary>
    public class PollQuery
    {
        public PollQuery()
        {
            // The item is stamped with the local DateTime.Now when it is constructed, so its age
            // counts from creation. IsOver starts false.
            CreateTime = DateTime.Now;
        }

        public int CustID { get; set; }

        public string BranchNo { get; set; }

        public string OnLineOrderID { get; set; }

        public bool IsOver { get; set; }

        public DateTime CreateTime { get; set; }
    }
}
