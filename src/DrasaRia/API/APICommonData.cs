/*
 * Keeps the cloud session in static fields that APIMealBLL.Send reads on every request. Login
 * first stores the base address in ApiUrl, because Send builds each URL from it. It then posts the
 * account and password and, on a code "0" reply, parses the data text into TokenData and keeps
 * access_token in loginToken, which Send sends as a Bearer header. Login returns an empty string
 * on success and a message otherwise; an exception, including a failed connection thrown by Send,
 * is logged and turned into a message.
 */
using System;
using System.Net.Http;
using DrasaRia.Common;
using DrasaRia.TLog;

namespace DrasaRia.API
{
    /// <summary>
    /// 云端公共数据，登录后保存令牌信息
    /// </summary>
    public class APICommonData
    {
        /// <summary>
        /// 云端地址
        /// </summary>
        public static string ApiUrl = string.Empty;

        /// <summary>
        /// 登录返回的令牌信息
        /// </summary>
        public static TokenReturn tokenReturn;

        /// <summary>
        /// 登录令牌，未登录为null
        /// </summary>
        public static string loginToken;

        /// <summary>
        /// 按当前时间生成的批次号
        /// </summary>
        public static string GetBatchNoByDateTime
        {
            // Seventeen digits down to milliseconds, so two reads within the same millisecond give
            // the same batch number.
            get { return DateTime.Now.ToString("yyyyMMddHHmmssfff"); }
        }

        /// <summary>
        /// 门店账号登录云端，成功返回空，失败返回原因
        /// </summary>
        public static string Login(string strApiUrl, string strAccount, string strPassword)
        {
            try
            {
                ApiUrl = strApiUrl;
                // If loginToken still holds a token from an earlier login, Send attaches it to
                // this request too.
                ResultModel<APIReturnData> rm = APIMealBLL.Send(HttpMethod.Post, "api/login", new { account = strAccount, password = strPassword });
                // A non-2xx status leaves Data null and sets ErrorMessage to "status reason"; a
                // 2xx reply with an empty body also gives null Data, with an empty ErrorMessage.
                if (!rm.IsSuccess || rm.Data == null)
                {
                    return "登录失败:" + rm.ErrorMessage;
                }
                // The HTTP call worked, but the cloud's own code reports failure, and its msg is
                // returned unchanged.
                if (rm.Data.code != "0")
                {
                    return rm.Data.msg;
                }
                // The data field is JSON text inside the JSON reply, so it is parsed a second
                // time; empty data gives null here, and the next line then throws into the catch
                // below.
                tokenReturn = new TokenReturn { data = new JsonFile<TokenData>().GetInstanceByStr(rm.Data.data) };
                loginToken = tokenReturn.data.access_token;
                Log.SaveLogByBusiness(string.Format("登录成功,门店:{0}", tokenReturn.data.StoreId));
                return string.Empty;
            }
            catch (Exception ex)
            {
                Log.SaveLogByError("登录出错:" + ex.GetBaseException().Message);
                return "登录失败:" + ex.GetBaseException().Message;
            }
        }
    }

    /// <summary>
    /// 登录返回信息
    /// </summary>
    public class TokenReturn
    {
        public TokenData data { get; set; }
    }

    /// <summary>
    /// 登录令牌及门店信息
    /// </summary>
    public class TokenData
    {
        public string access_token { get; set; }
        public string apos_ws_url { get; set; }
        public string StoreId { get; set; }
        public string StoreSysCode { get; set; }
    }
}
