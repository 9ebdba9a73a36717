/*
 * Downloads the configured customer's marketing messages from the platform and inserts each into
 * wx_marketing_message. The msg_id conflict clause skips messages already stored, so running it
 * repeatedly adds only new ones.
 */
using Newtonsoft.Json.Linq;
using Npgsql;
using Quanerel.MSG.Models;

namespace Quanerel.MSG.Business
{
    /// <summary>
    /// 微广告：取客户的营销消息写入门店数据库
    /// </summary>
    public class MarketingLogic
    {
        /// <summary>
        /// 新消息写入wx_marketing_message(已有的跳过)；失败时抛出异常。还没有配置网点时(设置向导中)不取
        /// </summary>
        public void GetMaketing(CustomerConfig config)
        {
            if (config.Customer == null && config.Branch == null) return;
            // The customer's CustId takes priority; the branch's CustId is used only when no
            // customer is configured.
            int custId = config.Customer != null ? config.Customer.CustId : config.Branch.CustId;
            // PlatformClient.Get throws when the platform refuses or cannot be reached, so nothing
            // is inserted in that case.
            JArray messages = PlatformClient.Get<JArray>("marketing/list", new { CustId = custId });
            foreach (JToken message in messages)
            {
                // Each message is inserted by its own call, so a failure part way leaves earlier
                // messages stored. A missing Title or Content is stored as NULL.
                BaseSysAdapterLogic.ExecuteLocal("INSERT INTO wx_marketing_message (msg_id, cust_id, title, content) "
                    + "VALUES (@msg_id, @cust_id, @title, @content) ON CONFLICT (msg_id) DO NOTHING",
                    new NpgsqlParameter("msg_id", (string)message["MsgId"]),
                    new NpgsqlParameter("cust_id", custId),
                    new NpgsqlParameter("title", (object)(string)message["Title"] ?? System.DBNull.Value),
                    new NpgsqlParameter("content", (object)(string)message["Content"] ?? System.DBNull.Value));
            }
        }
    }
}
