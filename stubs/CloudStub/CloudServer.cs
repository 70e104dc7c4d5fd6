// Stand-in for the restaurant's cloud that MealCloud talks to, which can't be had here.
// Own code, written from MealCloud's callers (APICommonData.Login, APIMealBLL, WebStockInfo):
// sign-in, the number list, the status update (collecting) and the WebSocket push, on one port
// of 127.0.0.1, with the orders kept in memory. Not the real cloud: the account is the one it
// was started with, and any other is refused.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp.Server;

namespace CloudStub
{
    public class CloudServer
    {
        /// <summary>
        /// 订单：状态0制作中,1待取餐,2已取餐,3已完成
        /// </summary>
        private class Order
        {
            public string SalesNo;
            public string MealNo;
            public int Status;
        }

        /// <summary>
        /// 大屏的WebSocket连接，只接收推送
        /// </summary>
        private class Screen : WebSocketBehavior
        {
        }

        private readonly List<Order> orders = new List<Order>();
        private readonly HashSet<string> tokens = new HashSet<string>();
        private readonly HttpServer server;
        private readonly int port;
        private readonly string account;
        private readonly string password;

        public CloudServer(int port, string account, string password)
        {
            this.port = port;
            this.account = account;
            this.password = password;
            server = new HttpServer(IPAddress.Loopback, port);
            server.AddWebSocketService<Screen>("/ws");
            server.OnPost += (sender, e) => Answer(e.Response, e.Request.Url.AbsolutePath == "/api/login" ? Login(ReadBody(e.Request)) : null);
            server.OnGet += (sender, e) => Answer(e.Response, e.Request.Url.AbsolutePath == "/api/meal/list" && Authorized(e.Request) ? Reply("0", "", Lists(null)) : null);
            server.OnPut += (sender, e) => Answer(e.Response, e.Request.Url.AbsolutePath == "/api/meal/status" && Authorized(e.Request) ? Collect(ReadBody(e.Request)) : null);
        }

        public void Start()
        {
            server.Start();
        }

        public void Stop()
        {
            server.Stop();
        }

        /// <summary>
        /// 控制台命令：make SALESNO MEALNO、ready SALESNO、done SALESNO，改变后推送给大屏
        /// </summary>
        public string Command(string line)
        {
            string[] words = (line ?? "").Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            lock (orders)
            {
                if (words.Length == 3 && words[0] == "make")
                {
                    if (Find(words[1]) != null)
                    {
                        return "sales number already exists: " + words[1];
                    }
                    orders.Add(new Order { SalesNo = words[1], MealNo = words[2], Status = 0 });
                }
                else if (words.Length == 2 && (words[0] == "ready" || words[0] == "done"))
                {
                    Order order = Find(words[1]);
                    if (order == null)
                    {
                        return "unknown sales number: " + words[1];
                    }
                    order.Status = words[0] == "ready" ? 1 : 3;
                }
                else
                {
                    return "commands: make SALESNO MEALNO | ready SALESNO | done SALESNO";
                }
                Push();
                return "ok, " + Lists(null);
            }
        }

        private Order Find(string salesNo)
        {
            return orders.FirstOrDefault(o => o.SalesNo == salesNo);
        }

        /// <summary>
        /// 该状态订单的牌号，按下单顺序
        /// </summary>
        private List<string> MealNos(int status)
        {
            return orders.Where(o => o.Status == status).Select(o => o.MealNo).ToList();
        }

        private string Login(string body)
        {
            JObject user = JsonConvert.DeserializeObject<JObject>(body) ?? new JObject();
            if ((string)user["account"] != account || (string)user["password"] != password)
            {
                return Reply("1", "门店账号或密码错误", null);
            }
            string token = Guid.NewGuid().ToString("N");
            lock (tokens)
            {
                tokens.Add(token);
            }
            return Reply("0", "", JsonConvert.SerializeObject(new
            {
                access_token = token,
                apos_ws_url = string.Format("ws://127.0.0.1:{0}/ws", port),
                StoreId = "1001",
                StoreSysCode = "S1001"
            }));
        }

        private string Collect(string body)
        {
            JObject update = JsonConvert.DeserializeObject<JObject>(body) ?? new JObject();
            string salesNo = (string)update["salesNo"];
            if (string.IsNullOrEmpty(salesNo))
            {
                return Reply("1", "销售单号不能为空", null);
            }
            lock (orders)
            {
                Order order = Find(salesNo);
                if (order == null)
                {
                    return Reply("1", "未找到该销售单号:" + salesNo, null);
                }
                int before = order.Status;
                if (before <= 1)
                {
                    order.Status = 2;
                    Push();
                }
                return Reply("0", "", Lists(before));
            }
        }

        /// <summary>
        /// 两个牌号列表的JSON，numStatus不为空时带上取餐前的状态
        /// </summary>
        private string Lists(int? numStatus)
        {
            lock (orders)
            {
                return JsonConvert.SerializeObject(new
                {
                    makeMealno = MealNos(0),
                    getMealno = MealNos(1),
                    posStoreMealno = numStatus == null ? null : new { numStatus }
                }, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            }
        }

        /// <summary>
        /// 推送牌号：空列表不带，两个都空时为null
        /// </summary>
        private void Push()
        {
            Dictionary<string, List<string>> lists = new Dictionary<string, List<string>>();
            List<string> make = MealNos(0);
            List<string> get = MealNos(1);
            if (make.Count > 0)
            {
                lists["makeMealno"] = make;
            }
            if (get.Count > 0)
            {
                lists["getMealno"] = get;
            }
            string msg = JsonConvert.SerializeObject(lists.Count == 0 ? null : lists);
            server.WebSocketServices["/ws"].Sessions.Broadcast(JsonConvert.SerializeObject(new
            {
                bizType = "orderMealNoMsg",
                msg,
                jktranstionid = DateTime.Now.ToString("yyyyMMddHHmmssfff")
            }));
        }

        private bool Authorized(WebSocketSharp.Net.HttpListenerRequest request)
        {
            string auth = request.Headers["Authorization"] ?? "";
            lock (tokens)
            {
                return auth.StartsWith("Bearer ") && tokens.Contains(auth.Substring(7));
            }
        }

        private static string Reply(string code, string msg, string data)
        {
            return JsonConvert.SerializeObject(new { code, msg, data });
        }

        private static string ReadBody(WebSocketSharp.Net.HttpListenerRequest request)
        {
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        /// <summary>
        /// 写回应答，answer为null时回401(未登录或地址不对)
        /// </summary>
        private static void Answer(WebSocketSharp.Net.HttpListenerResponse response, string answer)
        {
            if (answer == null)
            {
                response.StatusCode = 401;
                answer = Reply("401", "未授权或地址不存在", null);
            }
            response.ContentType = "application/json; charset=utf-8";
            WebSocketSharp.Ext.WriteContent(response, Encoding.UTF8.GetBytes(answer));
        }
    }
}
