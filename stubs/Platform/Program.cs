// Stand-in for the chain's WeChat mall platform (the server the assistant reaches at appSettings
// ServerArea). Run: mono Platform.exe <port> [seed.json]; it listens on http://127.0.0.1:<port>/.
//
// Protocol: every call is POST /api/<name> with a JSON object body (GET = empty body), and every
// answer is {"resultBool":bool,"resultError":string,"Message":<payload>}.
//   ping                                             Message = server time
//   customer/get    {CustId}                         Message = {CustId,CustName,organNo,organName,ProductionType}
//   branch/register {CustId,BranchNo,BranchName,BranchType,ProductionType,Ip,Port}
//   branch/validity {CustId,BranchNo}                Message = {KMValidity,SysTime} (validity always passed)
//   branch/logout   {CustId,BranchNo}
//   order/update    {SheetNo,Address,DeliveryDate}
//   order/status    {SheetNo,Status,DeliveryMan?,PayFlag?}
//   wxpay/url       {SheetNo}                        Message = pay URL (SheetNo may be the WeChat sheet no)
//   wxpay/query     {CustID,BranchNo,OnLineOrderID}  resultBool = paid
//   fans/get        {CustId,next_openid}             Message = {total,count,data:{openid:[]},next_openid}
//   fans/import     {CustId,users:[{cust_user_id,language}]}
//   marketing/list  {CustId}                         Message = [{MsgId,CustId,Title,Content}]
// Admin (also typed on standard input: order <branchNo> [qr|online|unpaid] [0|1] / paid <sheetNo> / state [sheetNo]):
//   admin/order {BranchNo,Pay,DeliveryMode}  places an order and pushes it to the branch's MallService
//   admin/paid  {SheetNo}                    marks its WeChat payment paid
//   admin/state {SheetNo?}                   the whole state, or one order
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Platform
{
    public static class Program
    {
        private static PlatformState state;

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            string seed = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "platform-seed.json");
            state = new PlatformState(File.ReadAllText(seed, Encoding.UTF8));

            var listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("platform stand-in listening on http://127.0.0.1:{0}/", port);
            new Thread(ReadCommands) { IsBackground = true }.Start();
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        /// <summary>
        /// 标准输入上的命令；输入结束后只继续提供HTTP服务
        /// </summary>
        private static void ReadCommands()
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) continue;
                var body = new JObject();
                string name = "admin/" + words[0];
                if (words[0] == "order")
                {
                    if (words.Length > 1) body["BranchNo"] = words[1];
                    if (words.Length > 2) body["Pay"] = words[2];
                    if (words.Length > 3) body["DeliveryMode"] = words[3];
                }
                else if (words.Length > 1)
                {
                    body["SheetNo"] = words[1];
                }
                Console.WriteLine(JsonConvert.SerializeObject(state.Handle(name, body), Formatting.Indented));
            }
        }

        private static void Serve(HttpListenerContext context)
        {
            JObject reply;
            try
            {
                string path = context.Request.Url.AbsolutePath.Trim('/');
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    text = reader.ReadToEnd();
                }
                JObject body = string.IsNullOrWhiteSpace(text) ? new JObject() : JsonConvert.DeserializeObject<JObject>(text, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                reply = path.StartsWith("api/") ? state.Handle(path.Substring(4), body) : PlatformState.Reply(false, "未知路径：" + path, null);
            }
            catch (Exception ex)
            {
                reply = PlatformState.Reply(false, ex.Message, null);
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                // 客户端已断开，或HttpListener已自行应答(如没有Content-Length的POST)
                Console.WriteLine("answer not sent: " + ex.Message);
            }
        }
    }
}
