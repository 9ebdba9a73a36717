// Stand-in for the chain's WeChat mall platform: its state (customers, registered branches,
// orders and their WeChat payments, followers, imported members, marketing messages), kept in
// memory and seeded from platform-seed.json. See Program.cs for the protocol.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Platform
{
    public class PlatformState
    {
        /// <summary>
        /// 账户有效期：平台时间之前的天数。这是到期检查，永远已过期。
        /// </summary>
        private const int ExpiredDays = 30;

        /// <summary>
        /// 微信拉取关注者列表一次最多10000个
        /// </summary>
        private const int FansPageSize = 10000;

        private readonly object sync = new object();
        private readonly JObject seed;
        private readonly Dictionary<int, JObject> customers = new Dictionary<int, JObject>();
        private readonly Dictionary<int, List<string>> followers = new Dictionary<int, List<string>>();
        private readonly Dictionary<int, SortedDictionary<string, JObject>> members = new Dictionary<int, SortedDictionary<string, JObject>>();
        private readonly Dictionary<string, JObject> branches = new Dictionary<string, JObject>();
        private readonly List<JObject> logouts = new List<JObject>();
        private readonly Dictionary<string, JObject> orders = new Dictionary<string, JObject>();
        private int orderSeq;

        public PlatformState(string seedJson)
        {
            seed = JObject.Parse(seedJson);
            foreach (JObject c in seed["Customers"])
            {
                int custId = (int)c["CustId"];
                customers[custId] = c;
                followers[custId] = Enumerable.Range(1, (int)c["Followers"]).Select(i => string.Format("oWx{0}F{1:D6}", custId, i)).ToList();
                members[custId] = new SortedDictionary<string, JObject>();
            }
        }

        public static JObject Reply(bool ok, string error, object message)
        {
            return new JObject
            {
                ["resultBool"] = ok,
                ["resultError"] = error,
                ["Message"] = message == null ? JValue.CreateNull() : JToken.FromObject(message)
            };
        }

        public JObject Handle(string name, JObject body)
        {
            if (name == "admin/order") return PlaceOrder(body);
            lock (sync)
            {
                JObject reply = HandleLocked(name, body);
                if (name != "ping" && !name.StartsWith("admin/state"))
                    Console.WriteLine("{0:HH:mm:ss} {1} {2} -> {3} {4}", DateTime.Now, name, Short(body), reply["resultBool"], reply["resultError"]);
                return reply;
            }
        }

        private JObject HandleLocked(string name, JObject body)
        {
            DateTime now = DateTime.Now;
            JObject customer;
            JObject order;
            switch (name)
            {
                case "ping":
                    return Reply(true, null, now);
                case "customer/get":
                    if (!customers.TryGetValue(Int(body, "CustId"), out customer)) return Reply(false, "客户不存在：" + body["CustId"], null);
                    return Reply(true, null, new JObject(customer.Properties().Where(p => p.Name != "Followers")));
                case "branch/register":
                    if (!customers.ContainsKey(Int(body, "CustId"))) return Reply(false, "客户不存在：" + body["CustId"], null);
                    if (string.IsNullOrEmpty(Str(body, "BranchNo"))) return Reply(false, "网点编号为空", null);
                    var branch = (JObject)body.DeepClone();
                    branch["Online"] = true;
                    branch["RegisterTime"] = now;
                    branches[Str(body, "BranchNo")] = branch;
                    return Reply(true, null, branch);
                case "branch/validity":
                    if (!customers.ContainsKey(Int(body, "CustId"))) return Reply(false, "客户不存在：" + body["CustId"], null);
                    return Reply(true, null, new JObject { ["KMValidity"] = now.Date.AddDays(-ExpiredDays), ["SysTime"] = now });
                case "branch/logout":
                    logouts.Add(new JObject { ["CustId"] = body["CustId"], ["BranchNo"] = body["BranchNo"], ["Time"] = now });
                    JObject registered;
                    if (branches.TryGetValue(Str(body, "BranchNo") ?? "", out registered)) registered["Online"] = false;
                    return Reply(true, null, null);
                case "order/update":
                    if ((order = FindOrder(Str(body, "SheetNo"))) == null) return Reply(false, "订单不存在：" + body["SheetNo"], null);
                    order["Address"] = body["Address"];
                    order["DeliveryDate"] = body["DeliveryDate"];
                    return Reply(true, null, null);
                case "order/status":
                    if ((order = FindOrder(Str(body, "SheetNo"))) == null) return Reply(false, "订单不存在：" + body["SheetNo"], null);
                    if (!new[] { "0", "1", "2", "9" }.Contains(Str(body, "Status"))) return Reply(false, "无效的订单状态：" + body["Status"], null);
                    order["Status"] = Str(body, "Status");
                    if (body["DeliveryMan"] != null) order["DeliveryMan"] = Str(body, "DeliveryMan");
                    if (body["PayFlag"] != null) order["PayFlag"] = Str(body, "PayFlag");
                    return Reply(true, null, null);
                case "wxpay/url":
                    if ((order = FindOrder(Str(body, "SheetNo"))) == null) return Reply(false, "订单不存在：" + body["SheetNo"], null);
                    if (order["PayUrl"] == null) order["PayUrl"] = "weixin://wxpay/bizpayurl?pr=" + Guid.NewGuid().ToString("N").Substring(0, 12);
                    return Reply(true, null, Str(order, "PayUrl"));
                case "wxpay/query":
                    if ((order = FindOrder(Str(body, "OnLineOrderID"))) == null) return Reply(false, "订单不存在：" + body["OnLineOrderID"], null);
                    return (bool)order["Paid"] ? Reply(true, null, order["PaidTime"]) : Reply(false, "未支付", null);
                case "fans/get":
                    return Fans(Int(body, "CustId"), Str(body, "next_openid"));
                case "fans/import":
                    if (!members.ContainsKey(Int(body, "CustId"))) return Reply(false, "客户不存在：" + body["CustId"], null);
                    var users = body["users"] as JArray;
                    if (users == null || users.Count == 0) return Reply(false, "没有会员数据", null);
                    foreach (JObject user in users)
                    {
                        string openId = Str(user, "cust_user_id");
                        if (!followers[Int(body, "CustId")].Contains(openId)) return Reply(false, "不是关注者：" + openId, null);
                        members[Int(body, "CustId")][openId] = new JObject { ["cust_user_id"] = openId, ["language"] = user["language"], ["ImportTime"] = now };
                    }
                    return Reply(true, null, users.Count);
                case "marketing/list":
                    if (!customers.ContainsKey(Int(body, "CustId"))) return Reply(false, "客户不存在：" + body["CustId"], null);
                    return Reply(true, null, new JArray(seed["Marketing"].Where(m => (int)m["CustId"] == Int(body, "CustId"))));
                case "admin/paid":
                    if ((order = FindOrder(Str(body, "SheetNo"))) == null) return Reply(false, "订单不存在：" + body["SheetNo"], null);
                    order["Paid"] = true;
                    order["PaidTime"] = now;
                    order["PayFlag"] = "1";
                    order["PayFlow"]["PayStatus"] = "1";
                    return Reply(true, null, order);
                case "admin/state":
                    if (Str(body, "SheetNo") != null)
                        return (order = FindOrder(Str(body, "SheetNo"))) == null ? Reply(false, "订单不存在：" + body["SheetNo"], null) : Reply(true, null, order);
                    return Reply(true, null, new JObject
                    {
                        ["SysTime"] = now,
                        ["Branches"] = new JArray(branches.Values),
                        ["Logouts"] = new JArray(logouts),
                        ["Orders"] = new JArray(orders.Values),
                        ["Members"] = new JObject(members.Select(m => new JProperty(m.Key.ToString(), new JArray(m.Value.Keys))))
                    });
                default:
                    return Reply(false, "未知的调用：" + name, null);
            }
        }

        /// <summary>
        /// 关注者列表，微信的格式：从next_openid之后取一页
        /// </summary>
        private JObject Fans(int custId, string nextOpenId)
        {
            List<string> all;
            if (!followers.TryGetValue(custId, out all)) return Reply(false, "客户不存在：" + custId, null);
            int start = 0;
            if (!string.IsNullOrEmpty(nextOpenId))
            {
                start = all.IndexOf(nextOpenId) + 1;
                if (start == 0) return Reply(false, "无效的next_openid：" + nextOpenId, null);
            }
            List<string> page = all.Skip(start).Take(FansPageSize).ToList();
            return Reply(true, null, new JObject
            {
                ["total"] = all.Count,
                ["count"] = page.Count,
                ["data"] = new JObject { ["openid"] = new JArray(page) },
                ["next_openid"] = page.Count > 0 ? page.Last() : ""
            });
        }

        /// <summary>
        /// 下单：生成订单并推送到网点登记的MallService(AddOrder)
        /// </summary>
        private JObject PlaceOrder(JObject body)
        {
            JObject order;
            JObject branch;
            string address;
            lock (sync)
            {
                if (!branches.TryGetValue(Str(body, "BranchNo") ?? "", out branch)) return Reply(false, "网点未登记：" + body["BranchNo"], null);
                string pay = Str(body, "Pay") ?? "qr";
                if (pay != "qr" && pay != "online" && pay != "unpaid") return Reply(false, "Pay只能是qr、online或unpaid", null);
                string deliveryMode = Str(body, "DeliveryMode") ?? "1";
                int seq = ++orderSeq;
                DateTime now = DateTime.Now;
                string stamp = now.ToString("yyMMddHHmmss") + seq.ToString("D3");
                var details = new JArray();
                decimal amount = 0;
                foreach (JObject item in seed["Items"])
                {
                    decimal qty = 1 + (seq + details.Count) % 3;
                    decimal price = (decimal)item["SalePrice"];
                    details.Add(new JObject
                    {
                        ["Sequence"] = details.Count + 1, ["ItemNo"] = item["ItemNo"], ["ItemName"] = item["ItemName"],
                        ["SaleQty"] = qty, ["SalePrice"] = price, ["SaleAmt"] = qty * price, ["Memo"] = ""
                    });
                    amount += qty * price;
                }
                decimal fee = deliveryMode == "1" ? (decimal)seed["DeliveryFee"] : 0;
                int custId = Int(branch, "CustId");
                bool paid = pay == "online";
                order = new JObject
                {
                    ["SheetNo"] = "WX" + stamp, ["BranchNo"] = branch["BranchNo"], ["CardId"] = followers[custId].FirstOrDefault(),
                    ["Linkman"] = "顾客" + seq, ["ContactTel"] = "13800" + seq.ToString("D6"), ["Address"] = "示例路" + seq + "号",
                    ["DeliveryMode"] = deliveryMode, ["DeliveryDate"] = now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss"),
                    ["PayWay"] = "Z", ["PayFlag"] = paid ? "1" : "0", ["Amount"] = amount, ["DeliveryFee"] = fee, ["Memo"] = "",
                    ["Details"] = details,
                    ["PayFlow"] = new JObject
                    {
                        ["WxSheetNo"] = "42" + stamp, ["PayWay"] = "Z", ["PayAmt"] = amount + fee,
                        ["Status"] = pay == "qr" ? "1" : "2", ["PayStatus"] = paid ? "1" : "0"
                    }
                };
                address = string.Format("http://{0}:{1}/MallService", branch["Ip"], branch["Port"]);
                var record = (JObject)order.DeepClone();
                record["CustId"] = custId;
                record["Status"] = "0";
                record["DeliveryMan"] = null;
                record["Paid"] = paid;
                record["Pushed"] = false;
                orders[Str(order, "SheetNo")] = record;
            }
            string error = PushOrder(address, order.ToString(Formatting.None));
            lock (sync)
            {
                orders[Str(order, "SheetNo")]["Pushed"] = error == null;
                orders[Str(order, "SheetNo")]["PushError"] = error;
            }
            Console.WriteLine("{0:HH:mm:ss} order {1} -> {2} {3}", DateTime.Now, order["SheetNo"], address, error ?? "pushed");
            return Reply(error == null, error, order);
        }

        /// <summary>
        /// 调用网点的IMallService.AddOrder(SOAP 1.1, BasicHttpBinding)；成功返回null
        /// </summary>
        private static string PushOrder(string address, string orderJson)
        {
            string envelope = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>"
                + "<AddOrder xmlns=\"http://tempuri.org/\"><orderJson>" + SecurityElement.Escape(orderJson) + "</orderJson></AddOrder>"
                + "</s:Body></s:Envelope>";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(address);
                request.Method = "POST";
                request.ContentType = "text/xml; charset=utf-8";
                request.Headers["SOAPAction"] = "\"http://tempuri.org/IMallService/AddOrder\"";
                request.Timeout = 10000;
                byte[] bytes = Encoding.UTF8.GetBytes(envelope);
                using (Stream stream = request.GetRequestStream()) stream.Write(bytes, 0, bytes.Length);
                using (var response = request.GetResponse())
                {
                    string result = SoapValue(response, "AddOrderResult");
                    return string.IsNullOrEmpty(result) ? null : result;
                }
            }
            catch (WebException ex)
            {
                string fault = ex.Response == null ? null : SoapValue(ex.Response, "faultstring");
                return "推送失败：" + (fault ?? ex.Message);
            }
        }

        private static string SoapValue(WebResponse response, string element)
        {
            using (var reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                try
                {
                    XElement found = XDocument.Parse(reader.ReadToEnd()).Descendants().FirstOrDefault(e => e.Name.LocalName == element);
                    return found == null ? null : found.Value;
                }
                catch (System.Xml.XmlException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 按订单号或微信支付单号找订单
        /// </summary>
        private JObject FindOrder(string sheetNo)
        {
            if (sheetNo == null) return null;
            JObject order;
            if (orders.TryGetValue(sheetNo, out order)) return order;
            return orders.Values.FirstOrDefault(o => Str((JObject)o["PayFlow"], "WxSheetNo") == sheetNo);
        }

        private static string Str(JObject o, string key)
        {
            JToken t = o[key];
            return t == null || t.Type == JTokenType.Null ? null : Convert.ToString(((JValue)t).Value, CultureInfo.InvariantCulture);
        }

        private static int Int(JObject o, string key)
        {
            int value;
            return int.TryParse(Str(o, key), out value) ? value : 0;
        }

        private static string Short(JObject body)
        {
            string text = body.ToString(Formatting.None);
            return text.Length > 200 ? text.Substring(0, 200) + "…" : text;
        }
    }
}
