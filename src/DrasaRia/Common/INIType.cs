/*
 * Key names that SysConfig reads from the MealCloud section of MealCloud.ini; the values are the
 * keys as written in the file, which INIFile matches case-insensitively.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// MealCloud.ini的节点名称
    /// </summary>
    public class INIType
    {
        public const string MealCloud_LEFT_ROW = "LeftRow";
        public const string MealCloud_LEFT_COLNUM = "LeftColNum";
        public const string MealCloud_LEFT_FONTSIZE = "LeftFontSize";
        public const string MealCloud_OpenLeftGDTime = "OpenLeftGDTime";
        public const string MealCloud_LeftGDTime = "LeftGDTime";
        public const string MealCloud_RIGHT_ROW = "RightRow";
        public const string MealCloud_RIGHT_COLNUM = "RightColNum";
        public const string MealCloud_RIGHT_FONTSIZE = "RightFontSize";
        public const string MealCloud_OpenRightGDTime = "OpenRightGDTime";
        public const string MealCloud_RightGDTime = "RightGDTime";
        public const string MealCloud_LeftTitle = "LeftTitle";
        public const string MealCloud_RightTitle = "RightTitle";
        public const string MealCloud_BottomTitle = "BottomTitle";
        /// <summary>
        /// 云端地址与门店登录账号
        /// </summary>
        public const string MealCloud_ApiUrl = "ApiUrl";
        /// <summary>
        /// Read at startup together with ApiUrl and used by Program for the cloud login.
        /// </summary>
        public const string MealCloud_StoreAccount = "StoreAccount";
        public const string MealCloud_StorePassword = "StorePassword";
    }
}
