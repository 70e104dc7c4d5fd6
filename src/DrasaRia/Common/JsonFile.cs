/*
 * Thin Newtonsoft.Json wrapper that gives null for null or empty text instead of passing it on;
 * malformed JSON still throws from DeserializeObject.
 */
using Newtonsoft.Json;

namespace DrasaRia.Common
{
    /// <summary>
    /// JSON文本与对象转换
    /// </summary>
    public class JsonFile<T> where T : class
    {
        /// <summary>
        /// 由JSON文本得到对象，文本为空返回null
        /// </summary>
        public T GetInstanceByStr(string strJson)
        {
            if (string.IsNullOrEmpty(strJson))
            {
                return null;
            }
            return JsonConvert.DeserializeObject<T>(strJson);
        }
    }
}
