/*
 * Return shape of APIMealBLL.Send: IsSuccess follows the HTTP status, and Data holds the cloud
 * envelope, whose code and JSON-text data callers check and parse again.
 */
namespace DrasaRia.API
{
    /// <summary>
    /// 接口调用结果
    /// </summary>
    public class ResultModel<T>
    {
        /// <summary>
        /// 调用是否成功
        /// </summary>
        public bool IsSuccess { get; set; }

        public T Data { get; set; }

        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 云端返回数据，code为"0"表示成功，data为JSON文本
    /// </summary>
    public class APIReturnData
    {
        public string code { get; set; }
        public string msg { get; set; }
        public string data { get; set; }
    }
}
