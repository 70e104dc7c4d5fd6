/*
 * Process helpers: the version comes from the entry assembly, or from the executing one when there
 * is no entry assembly (as under an unmanaged host), and Close ends the Windows Forms message
 * loops.
 */
using System.Reflection;
using System.Windows.Forms;

namespace DrasaRia.Common
{
    /// <summary>
    /// 通用方法
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// 获取程序版本号
        /// </summary>
        public static string GetPOSVersion()
        {
            Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
            return assembly.GetName().Version.ToString();
        }

        /// <summary>
        /// 退出程序
        /// </summary>
        public static void Close()
        {
            Application.Exit();
        }
    }
}
