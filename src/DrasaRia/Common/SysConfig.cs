/*
 * Loads every MealCloud.ini setting once into a SysINIData held by a singleton created on first
 * use. Each key is read from the MealCloud section through INIFile, so the file is opened and
 * scanned once per key. Values are kept as raw strings, empty when a key is missing or blank, and
 * any parsing is left to callers. The cached instance is never refreshed, so later edits to the
 * file are not seen until the process restarts.
 */
namespace DrasaRia.Common
{
    /// <summary>
    /// 系统配置，启动时读取MealCloud.ini
    /// </summary>
    public class SysConfig
    {
        private static SysConfig sysConfig;

        /// <summary>
        /// MealCloud.ini中的配置
        /// </summary>
        public SysINIData SysINIData { get; set; }

        public static SysConfig GetInstance()
        {
            // No lock guards this check; on the display path, Program.Main makes the first call
            // before FrmMain is created.
            if (sysConfig == null)
            {
                INIFile ini = INIFile.GetInstance();
                SysINIData data = new SysINIData();
                // Sixteen separate reads, each loading the whole file under INIFile's lock; a
                // missing file gives sixteen empty strings.
                data.LeftRow = ini.IniReadValue("MealCloud", INIType.MealCloud_LEFT_ROW);
                data.LeftColNum = ini.IniReadValue("MealCloud", INIType.MealCloud_LEFT_COLNUM);
                data.LeftFontSize = ini.IniReadValue("MealCloud", INIType.MealCloud_LEFT_FONTSIZE);
                data.OpenLeftGDTime = ini.IniReadValue("MealCloud", INIType.MealCloud_OpenLeftGDTime);
                data.LeftGDTime = ini.IniReadValue("MealCloud", INIType.MealCloud_LeftGDTime);
                data.RightRow = ini.IniReadValue("MealCloud", INIType.MealCloud_RIGHT_ROW);
                data.RightColNum = ini.IniReadValue("MealCloud", INIType.MealCloud_RIGHT_COLNUM);
                data.RightFontSize = ini.IniReadValue("MealCloud", INIType.MealCloud_RIGHT_FONTSIZE);
                data.OpenRightGDTime = ini.IniReadValue("MealCloud", INIType.MealCloud_OpenRightGDTime);
                data.RightGDTime = ini.IniReadValue("MealCloud", INIType.MealCloud_RightGDTime);
                data.LeftTitle = ini.IniReadValue("MealCloud", INIType.MealCloud_LeftTitle);
                data.RightTitle = ini.IniReadValue("MealCloud", INIType.MealCloud_RightTitle);
                data.BottomTitle = ini.IniReadValue("MealCloud", INIType.MealCloud_BottomTitle);
                data.ApiUrl = ini.IniReadValue("MealCloud", INIType.MealCloud_ApiUrl);
                data.StoreAccount = ini.IniReadValue("MealCloud", INIType.MealCloud_StoreAccount);
                data.StorePassword = ini.IniReadValue("MealCloud", INIType.MealCloud_StorePassword);
                // The instance is stored only after all fields are filled.
                sysConfig = new SysConfig { SysINIData = data };
            }
            return sysConfig;
        }
    }

    /// <summary>
    /// MealCloud.ini配置项
    /// </summary>
    public class SysINIData
    {
        /// <summary>
        /// Rows, column counts, font sizes and times are all raw text, so callers must parse them,
        /// and an empty string means the key was absent or blank.
        /// </summary>
        public string LeftRow { get; set; }
        public string LeftColNum { get; set; }
        public string LeftFontSize { get; set; }
        public string OpenLeftGDTime { get; set; }
        public string LeftGDTime { get; set; }
        public string RightRow { get; set; }
        public string RightColNum { get; set; }
        public string RightFontSize { get; set; }
        public string OpenRightGDTime { get; set; }
        public string RightGDTime { get; set; }
        public string LeftTitle { get; set; }
        public string RightTitle { get; set; }
        public string BottomTitle { get; set; }
        public string ApiUrl { get; set; }
        public string StoreAccount { get; set; }
        public string StorePassword { get; set; }
    }
}
