/*
 * Appends timestamped lines to files kept per category and per day under Log in the program
 * folder, e.g. Error_ plus the yyyyMMdd date plus .log. The public methods differ only in the
 * category. One lock serializes writes, and any failure is swallowed, so logging never throws into
 * callers and a failed write is simply lost.
 */
using System;
using System.IO;

namespace DrasaRia.TLog
{
    /// <summary>
    /// 日志记录，按类别每天一个文件，保存在程序目录的Log文件夹
    /// </summary>
    public class Log
    {
        private static readonly object lockLog = new object();

        /// <summary>
        /// 记录WebSocket日志
        /// </summary>
        public static void SaveLogBySocket(string strMsg)
        {
            SaveLog("Socket", strMsg);
        }

        /// <summary>
        /// 记录业务日志
        /// </summary>
        public static void SaveLogByBusiness(string strMsg)
        {
            SaveLog("Business", strMsg);
        }

        /// <summary>
        /// 记录错误日志
        /// </summary>
        public static void SaveLogByError(string strMsg)
        {
            SaveLog("Error", strMsg);
        }

        /// <summary>
        /// 写入当天对应类别的日志文件
        /// </summary>
        private static void SaveLog(string strType, string strMsg)
        {
            try
            {
                string strPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
                // The file name and the line timestamp read DateTime.Now separately, so a line
                // written just after midnight can carry the new day's time in the previous day's
                // file.
                string strFile = Path.Combine(strPath, string.Format("{0}_{1:yyyyMMdd}.log", strType, DateTime.Now));
                lock (lockLog)
                {
                    Directory.CreateDirectory(strPath);
                    File.AppendAllText(strFile, string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} {1}{2}", DateTime.Now, strMsg, Environment.NewLine));
                }
            }
            catch
            {
            }
        }
    }
}
