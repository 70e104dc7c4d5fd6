/*
 * Keeps one static WebSocketSharp connection to a server whose address and bearer token come from
 * APICommonData, and passes "orderMealNoMsg" messages to subscribers of a static event. The
 * start-up tick handler opens the socket and enables Timer_WebSocket, whose tick handler sends
 * heartbeats through SendWebSocketData; that call reopens the connection when it is missing or not
 * alive. OnError and OnClose each build a new socket, sharing one retry counter that OnOpen
 * resets, and restart the heartbeat timer once the retries are used up. All state is static and
 * shared across the process, and Voice plays a sound file through winmm's MCI command strings.
 */
using DrasaRia.API;
using DrasaRia.Common;
using DrasaRia.TLog;
using System;
using System.Runtime.InteropServices;
using WebSocketSharp;

namespace DrasaRia.WebStock
{
    /// <summary>
    /// Subscribers receive the raw msg text of an "orderMealNoMsg" message.
    /// </summary>
    public delegate void WebRefreshBindMealEventHandler(string str);

    public class WebStockInfo
    {
        /// <summary>
        /// 待清台/待上菜信息
        /// </summary>
        public static event WebRefreshBindMealEventHandler WebRefreshBindMealByPromEvent;

        public static uint SND_ASYNC = 0x0001;

        public static uint SND_FILENAME = 0x00020000;

        /// <summary>
        /// Counts automatic reconnects made by OnError and OnClose since the last successful open;
        /// both handlers share it, so errors and closes together get one budget of three.
        /// </summary>
        private static int againConnectNum = 0;

        /// <summary>
        /// The current connection; each reconnect assigns a new instance here and attaches the four
        /// handlers to it, without closing the instance it replaces.
        /// </summary>
        public static WebSocket wsSocket;

        /// <summary>
        /// 重新尝试连接心跳定时器
        /// </summary>
        public static System.Timers.Timer Timer_WebSocket = new System.Timers.Timer();

        /// <summary>
        /// 程序第一次间隔执行定时器
        /// </summary>
        public static System.Timers.Timer Timer_StartProgram = new System.Timers.Timer();

        /// <summary>
        /// WebSocket心跳定时器
        /// </summary>
        public static System.Timers.Timer Timer_monitor = new System.Timers.Timer();

        /// <summary>
        /// 销售小票退菜定时器
        /// </summary>
        public static System.Timers.Timer Timer_SalesPrint = new System.Timers.Timer();

        /// <summary>
        /// 订单小票定时器
        /// </summary>
        public static System.Timers.Timer Timer_OrderPrintPolling = null;

        /// <summary>
        /// Binds winmm's MCI command interface for Voice; no reply is read, so the receive buffer
        /// is null and both length arguments are zero.
        /// </summary>
        [DllImport("winmm.dll", EntryPoint = "mciSendString")]
        public static extern int mciSendString(string m_strCmd, string m_strReceive,
        int m_v1, int m_v2);
        /// <summary>
        /// 初始化定时器执行次数
        /// </summary>
        private static int IntStartNum = 0;
        /// <summary>
        /// 开启webSocket
        /// </summary>
        public static void OpenWebSocket()
        {
            // Any exception, including one from reading the token data, is only logged, so callers
            // such as timer handlers keep running.
            try
            {
                string token = "Bearer " + APICommonData.tokenReturn.data.access_token;

                string strWebSocketUrl = APICommonData.tokenReturn.data.apos_ws_url;

                // The auth value is "Bearer " plus the access token, posid is fixed at "999",
                // isMaster is 1, jktranstionid is the batch number and version comes from
                // Utils.GetPOSVersion.
                string strSocketUrl = string.Format("{0}?auth={1}&cptype=H&posid={2}&isMaster={3}&jktranstionid={4}&version={5}",
                    strWebSocketUrl, token, "999", 1, APICommonData.GetBatchNoByDateTime, Utils.GetPOSVersion());

                // When apos_ws_url is empty no socket is created, and wsSocket keeps whatever it
                // held before.
                if (!string.IsNullOrEmpty(strWebSocketUrl))
                {
                    Log.SaveLogBySocket("开启websocket");
                    // The token is masked before the URL reaches the log.
                    Log.SaveLogBySocket(strSocketUrl.Replace(token, "***"));
                    wsSocket = new WebSocket(strSocketUrl);
                    if (wsSocket != null)
                    {
                        // Only error-level library messages are forwarded, with trailing CR/LF
                        // trimmed so each becomes one log line.
                        wsSocket.Log.Level = LogLevel.Error;
                        wsSocket.Log.Output = (logData, msg) =>
                        {
                            Log.SaveLogBySocket(logData.Message.TrimEnd(new char[] { '\r', '\n' }));
                        };
                        // Handlers are attached before Connect so that its outcome reaches OnOpen,
                        // OnError or OnClose.
                        wsSocket.OnMessage += WsSocket_OnWebMessage;
                        wsSocket.OnOpen += WsSocket_OnOpen;
                        wsSocket.OnError += WsSocket_OnError;
                        wsSocket.OnClose += WsSocket_OnClose;
                        wsSocket.Connect();
                    }

                }

            }
            catch (Exception ex)
            {
                Log.SaveLogBySocket("开启socket:" + ex.Message);
            }
        }

        #region webSocket方法
        /// <summary>
        /// webSocket开启事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void WsSocket_OnOpen(object sender, EventArgs e)
        {
            Log.SaveLogBySocket("WebSocket连接成功");
            // Resetting here gives the next failure a fresh budget of three reconnects.
            againConnectNum = 0;
            // Restarts the heartbeat if OnClose stopped it while reconnecting.
            if (Timer_WebSocket != null && Timer_WebSocket.Enabled == false)
            {
                Log.SaveLogBySocket("重新启动心跳定时器。");
                Timer_WebSocket.Start();
            }
        }
        /// <summary>
        /// webSocket发生错误事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void WsSocket_OnError(object sender, WebSocketSharp.ErrorEventArgs e)
        {
            try
            {
                Log.SaveLogBySocket(e.Message);
                // Example: the first error sets the counter to 1 and reconnects, the third sets it
                // to 3, and a fourth error, with no OnOpen in between, takes the else branch.
                if (againConnectNum < 3)
                {
                    againConnectNum += 1;
                    Log.SaveLogBySocket(string.Format("尝试第{0}次自动连接。", againConnectNum));

                    wsSocket = null;
                    string token = "Bearer " + APICommonData.tokenReturn.data.access_token;

                    string strWebSocketUrl = APICommonData.tokenReturn.data.apos_ws_url;
                    // This URL has no version parameter, unlike the ones built in OpenWebSocket
                    // and OnClose.
                    string strSocketUrl = string.Format("{0}?auth={1}&cptype=H&posid={2}&isMaster={3}&jktranstionid={4}",
                        strWebSocketUrl, token, "999", "1", APICommonData.GetBatchNoByDateTime);
                    wsSocket = new WebSocket(strSocketUrl);
                    wsSocket.Log.Level = LogLevel.Error;
                    wsSocket.Log.Output = (logData, msg) =>
                    {
                        Log.SaveLogBySocket(logData.Message.TrimEnd(new char[] { '\r', '\n' }));
                    };

                    wsSocket.OnOpen += WsSocket_OnOpen;
                    wsSocket.OnMessage += WsSocket_OnWebMessage;
                    wsSocket.OnError += WsSocket_OnError;
                    wsSocket.OnClose += WsSocket_OnClose;
                    // If this connect fails, the new socket raises OnError or OnClose again, so
                    // attempts chain until the counter reaches 3.
                    wsSocket.Connect();
                }
                else
                {
                    // Once the budget is used up, further reconnects come only from heartbeat
                    // ticks calling OpenWebSocket, and the counter stays at 3 until a connection
                    // opens.
                    if (Timer_WebSocket != null && Timer_WebSocket.Enabled == false)
                    {
                        Log.SaveLogBySocket("三次连接失败，重新启动心跳定时器。");
                        Timer_WebSocket.Start();
                        // The sales-print timer is enabled when the connection fails; a received
                        // message disables it again.
                        Timer_SalesPrint.Enabled = true;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Log.SaveLogBySocket(ex.Message);
            }
        }
        /// <summary>
        /// webSocket关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void WsSocket_OnClose(object sender, CloseEventArgs e)
        {
            Log.SaveLogBySocket("WebSocket连接关闭：" + e.Code + "__" + e.Reason);
            // Stops heartbeats while reconnecting so their ticks do not call OpenWebSocket at the
            // same time.
            if (Timer_WebSocket != null && Timer_WebSocket.Enabled == true)
            {
                Log.SaveLogBySocket("检测到WebSocket连接关闭，关闭心跳定时器。");
                Timer_WebSocket.Stop();
                Timer_SalesPrint.Enabled = true;
            }
            // Uses the same three-attempt budget as OnError.
            if (againConnectNum < 3)
            {
                againConnectNum += 1;
                Log.SaveLogBySocket(string.Format("尝试第{0}次自动连接。", againConnectNum));

                wsSocket = null;
                string token = "Bearer " + APICommonData.tokenReturn.data.access_token;

                string strWebSocketUrl = APICommonData.tokenReturn.data.apos_ws_url;
                // Here the version parameter is sent empty.
                string strSocketUrl = string.Format("{0}?auth={1}&cptype=H&posid={2}&isMaster={3}&jktranstionid={4}&version={5}",
                    strWebSocketUrl, token, "999", "1", APICommonData.GetBatchNoByDateTime, "");
                Log.SaveLogBySocket(strSocketUrl.Replace(token, "***"));
                wsSocket = new WebSocket(strSocketUrl);
                wsSocket.Log.Level = LogLevel.Error;
                wsSocket.Log.Output = (logData, msg) =>
                {
                    Log.SaveLogBySocket(logData.Message.TrimEnd(new char[] { '\r', '\n' }));
                };
                wsSocket.OnOpen += WsSocket_OnOpen;
                wsSocket.OnMessage += WsSocket_OnWebMessage;
                wsSocket.OnError += WsSocket_OnError;
                wsSocket.OnClose += WsSocket_OnClose;
                wsSocket.Connect();
            }
            else
            {
                // After three failed reconnects, the heartbeat takes over retrying, one attempt
                // per tick.
                if (Timer_WebSocket != null && Timer_WebSocket.Enabled == false)
                {
                    Log.SaveLogBySocket("3次连接失败，重新启动心跳定时器。");
                    Timer_WebSocket.Start();
                }
            }
        }
        /// <summary>
        /// webSocket接收消息响应事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected static void WsSocket_OnWebMessage(object sender, MessageEventArgs e)
        {
            try
            {
                // Any incoming message disables Timer_SalesPrint, which OnError and OnClose
                // enable.
                Timer_SalesPrint.Enabled = false;
                string strWSData = e.Data;
                Log.SaveLogBySocket(e.Data);

                JsonFile<WebSocketMaster> jsonData = new JsonFile<WebSocketMaster>();
                // If the text does not parse into a WebSocketMaster, the result is null and the
                // message is ignored after being logged.
                WebSocketMaster webSocketData = jsonData.GetInstanceByStr(strWSData);
                if (webSocketData != null)
                {
                    string strMeal = webSocketData.msg;
                    //11：大屏显示牌号返回集
                    if (string.Compare(webSocketData.bizType, "orderMealNoMsg", true) == 0)
                    {
                        if (!string.IsNullOrEmpty(strMeal))
                        {
                            Log.SaveLogByBusiness("WebSocket大屏牌号返回集:" + strMeal);
                            WebRefreshBindMealByProm(strMeal);
                        }
                        else
                        {
                            Log.SaveLogByBusiness("WebSocket大屏牌号返回集为空!");
                        }
                        
                    }
                }

            }
            catch (System.Exception ex)
            {
                Log.SaveLogByError("WebSocket接收消息出错:" + ex.Message);
            }
        }
        #endregion
        #region webscoket刷新事件方法
        public static void WebRefreshBindMealByProm(string strMeal)
        {
            // Subscribers run on the thread that raised OnMessage, so a UI subscriber has to
            // marshal to its own thread.
            if (WebRefreshBindMealByPromEvent != null)
                WebRefreshBindMealByPromEvent(strMeal);
        }

        #endregion       
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="strBizType"></param>
        /// <param name="strContent"></param>
        /// <param name="strJktranstionid"></param>
        private static void SendWebSocketData(string strBizType, string strContent, string strJktranstionid)
        {
            // A missing or dead socket is replaced through OpenWebSocket before anything else is
            // done.
            if (wsSocket == null || (wsSocket.IsAlive) == false)
            {
                OpenWebSocket();
            }
            // wsSocket can still be null here if OpenWebSocket found an empty URL or threw before
            // assigning it.
            if (wsSocket != null)
            {
                SendWebSocketDataByBizType(strBizType, strContent, strJktranstionid);
            }
        }
        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="strBizType"></param>
        /// <param name="strContent"></param>
        /// <param name="strJktranstionid"></param>
        private static void SendWebSocketDataByBizType(string strBizType, string strContent, string strJktranstionid)
        {
            if (wsSocket != null)
            {
                // Writes the socket's ReadyState to the socket log.
                switch (wsSocket.ReadyState)
                {
                    case WebSocketState.Connecting:
                        Log.SaveLogBySocket("当前websocket状态为：正在连接");
                        break;
                    case WebSocketState.Closed:
                        Log.SaveLogBySocket("当前websocket状态为：已关闭");
                        break;
                    case WebSocketState.Open:
                        Log.SaveLogBySocket("当前websocket状态为：连接成功");
                        break;
                    case WebSocketState.Closing:
                        Log.SaveLogBySocket("当前websocket状态为：正在关闭");
                        break;
                    default:
                        break;
                }
            }
        }



        /// <summary>
        /// 心跳处理
        /// </summary>
        public static void Timers_Websocket_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Each heartbeat tick goes through SendWebSocketData, so it also reconnects when the
            // socket is down.
            SendWebSocketData("client2Ping", "心跳请求", string.Empty);
            Log.SaveLogBySocket("心跳请求");
        }
        /// <summary>
        /// 初始化开启心跳处理
        /// </summary>
        public static void Timer_StartProgram_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Tick trace: the first tick raises IntStartNum from 0 to 1; the second enters this
            // branch, opens the socket and disables the timer, leaving the count at 3, so the
            // branch runs only once.
            if (IntStartNum == 1)
            {
                IntStartNum += 1;
                if (APICommonData.loginToken != null)
                {
                    OpenWebSocket();
                }
                // The heartbeat is enabled even without a login token, so later ticks still try
                // OpenWebSocket through SendWebSocketData.
                Timer_WebSocket.Enabled = true;
                Timer_StartProgram.Enabled = false;
            }
            IntStartNum += 1;
        }
        /// <summary>
        /// 监听WEBSOCKET状态
        /// </summary>
        public static void Timer_monitor_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Acts as a watchdog, restarting the heartbeat whenever something has stopped it, such
            // as OnClose during reconnects.
            if (Timer_WebSocket.Enabled == false)
            {
                Timer_WebSocket.Enabled = true;
                Timer_WebSocket.Start();
                Log.SaveLogBySocket("监听开启心跳时钟.");
            }
        }
        /// <summary>
        /// 播放通知
        /// </summary>
        /// <param name="vopath"></param>
        public static void Voice(String vopath)
        {
            try
            {
                // An empty or null path plays nothing.
                if (!string.IsNullOrEmpty(vopath))
                {
                    // Closing all MCI devices first stops any earlier sound and frees the alias
                    // "song" so it can be opened again.
                    mciSendString("close all", null, 0, 0);
                    mciSendString("open " + vopath + " alias song", null, 0, 0);
                    mciSendString("play song", null, 0, 0);
                }
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("Voice()-" + ex.Message);
            }

        }


    }
}
