/*
 * Wraps the cloud HTTP calls, all of which go through Send. Send joins APICommonData.ApiUrl with a
 * relative path, adds the bearer token once Login has set it, sends any body as UTF-8 JSON, and
 * blocks until the reply arrives. Login sets ApiUrl, so it has to run before the other calls.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using DrasaRia.Common;
using Newtonsoft.Json;

namespace DrasaRia.API
{
    /// <summary>
    /// 大屏牌号云端接口
    /// </summary>
    public class APIMealBLL
    {
        /// <summary>
        /// One HttpClient is shared by all calls, so connections are reused rather than opened per
        /// request.
        /// </summary>
        private static readonly HttpClient client = new HttpClient();

        /// <summary>
        /// 获取大屏牌号列表
        /// </summary>
        public static ResultModel<APIReturnData> GetMealList(string strWhere)
        {
            // strWhere is appended without encoding, so it has to be a ready query string such as
            // "a=1&b=2".
            return Send(HttpMethod.Get, "api/meal/list?" + strWhere, null);
        }

        /// <summary>
        /// 更新牌号状态(取餐)
        /// </summary>
        public static ResultModel<APIReturnData> PutMealnoStatusUpdate(MealStatusUpdate mealStatus)
        {
            return Send(HttpMethod.Put, "api/meal/status", mealStatus);
        }

        /// <summary>
        /// 调用云端接口，连接失败时抛出异常
        /// </summary>
        internal static ResultModel<APIReturnData> Send(HttpMethod method, string strPath, object body)
        {
            ResultModel<APIReturnData> rm = new ResultModel<APIReturnData>();
            using (HttpRequestMessage request = new HttpRequestMessage(method, APICommonData.ApiUrl.TrimEnd('/') + "/" + strPath))
            {
                if (APICommonData.loginToken != null)
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", APICommonData.loginToken);
                }
                if (body != null)
                {
                    request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
                }
                // Blocks the calling thread; a failed connection throws out of Send, while a
                // non-2xx status does not.
                using (HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult())
                {
                    string strJson = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    rm.IsSuccess = response.IsSuccessStatusCode;
                    rm.ErrorMessage = rm.IsSuccess ? string.Empty : string.Format("{0} {1}", (int)response.StatusCode, response.ReasonPhrase);
                    // The body is parsed only on success; on an error status it is read and then
                    // discarded.
                    rm.Data = rm.IsSuccess ? new JsonFile<APIReturnData>().GetInstanceByStr(strJson) : null;
                }
            }
            return rm;
        }
    }
}
