/*
 * Lenient conversions through ToString and TryParse: null, empty or unparsable input gives 0
 * instead of throwing.
 */
namespace DrasaRia.TData
{
    /// <summary>
    /// 数据转换，空值或非法值返回0
    /// </summary>
    public class DataParse
    {
        /// <summary>
        /// 转换为整数
        /// </summary>
        public static int GetInt(object obj)
        {
            int iResult = 0;
            if (obj != null)
            {
                // Uses the current culture; "12.5" gives 0 because it is not an integer.
                int.TryParse(obj.ToString(), out iResult);
            }
            return iResult;
        }

        /// <summary>
        /// 转换为小数
        /// </summary>
        public static decimal GetDecimal(object obj)
        {
            decimal dResult = 0;
            if (obj != null)
            {
                decimal.TryParse(obj.ToString(), out dResult);
            }
            return dResult;
        }
    }
}
