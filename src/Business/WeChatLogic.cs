/*
 * Wraps the platform's WeChat calls. GetPayUrl and InitMemberInfo catch every exception, log it
 * and return a failed ResultEntity, while SelectOrderStatus_wx and GetUser let platform errors
 * reach the caller. The fan calls add the configured customer's CustId, which CustId reads from
 * the current configuration and rejects when no customer is set.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Quanerel.MSG.Models;
using Quanerel.O2O.Entity;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 微信支付和粉丝(平台)；也由ObjectBuilderFactory直接创建，不依赖注入
    /// </summary>
    public class WeChatLogic : IWeChatLogic
    {
        private static log4net.ILog log = log4net.LogManager.GetLogger("RollingLogFileAppender");

        /// <summary>
        /// 订单(或微信支付单号)的支付二维码地址，放在Message
        /// </summary>
        public ResultEntity GetPayUrl(string sheetNo)
        {
            try
            {
                ResultEntity re = PlatformClient.Call("wxpay/url", new { SheetNo = sheetNo });
                if (re.resultBool)
                    re.Message = re.Message.ToString();
                else
                    log.Error(re.resultError);
                return re;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new ResultEntity { resultBool = false, resultError = ex.Message };
            }
        }

        /// <summary>
        /// 支付结果：已支付时resultBool为true；平台不可达时抛出异常
        /// </summary>
        public WXPayResult SelectOrderStatus_wx(WXPayRequest request)
        {
            ResultEntity re = PlatformClient.Call("wxpay/query", request);
            // Only the success flag and error are carried over; Message is dropped.
            return new WXPayResult { resultBool = re.resultBool, resultError = re.resultError };
        }

        /// <summary>
        /// 客户的关注者列表(微信格式：total、count、data.openid、next_openid)
        /// </summary>
        public string GetUser(string nextOpenId)
        {
            // Get throws on refusal; the JObject is written back as compact JSON for the caller to
            // parse.
            return PlatformClient.Get<JObject>("fans/get", new { CustId = CustId(), next_openid = nextOpenId }).ToString(Formatting.None);
        }

        /// <summary>
        /// 导入一批会员{"users":[{cust_user_id, language}]}
        /// </summary>
        public ResultEntity InitMemberInfo(string json)
        {
            try
            {
                // The caller's object is sent with CustId added, so the users array keeps its
                // shape. Invalid JSON and a missing customer are both caught below.
                JObject users = JObject.Parse(json);
                users["CustId"] = CustId();
                return PlatformClient.Call("fans/import", users);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return new ResultEntity { resultBool = false, resultError = ex.Message };
            }
        }

        private static int CustId()
        {
            Customer customer = BaseSysAdapterLogic.CurrentConfig().CustomerConfig.Customer;
            if (customer == null)
            {
                throw new InvalidOperationException("没有客户配置");
            }
            return customer.CustId;
        }
    }
}
