/*
 * Opens the settings form when the first argument is exactly "setting". Otherwise it reads
 * MealCloud.ini, logs in with the stored URL and store account, and opens FrmMain only if Login
 * returns an empty string; on failure it shows the reason and exits.
 */
using System;
using System.Windows.Forms;
using DrasaRia.API;
using DrasaRia.Common;

namespace MealCloud
{
    public static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数setting打开参数设置，否则登录云端后打开大屏
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length > 0 && args[0] == "setting")
            {
                Application.Run(new FrmSetting());
                return;
            }

            SysINIData iniData = SysConfig.GetInstance().SysINIData;
            string strError = APICommonData.Login(iniData.ApiUrl, iniData.StoreAccount, iniData.StorePassword);
            if (!string.IsNullOrEmpty(strError))
            {
                DrasaRiaMessageBox.ShowMsg(strError, "提示");
                return;
            }
            Application.Run(new FrmMain());
        }
    }
}
