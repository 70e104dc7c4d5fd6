/*
 * Reads and writes key=value lines of a UTF-8 INI file by hand rather than through the Windows
 * profile API. Each call loads the whole file and finds the key with FindKey, and each write
 * rewrites the whole file. Section and key names match case-insensitively. One static lock covers
 * every instance, so reads and writes from different threads of this process do not interleave. A
 * newline in a value is stored as a backslash followed by n and turned back into a newline on
 * read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DrasaRia.Common
{
    /// <summary>
    /// INI配置文件读写
    /// </summary>
    public class INIFile
    {
        private static INIFile iniFile;

        private static readonly object lockINI = new object();

        /// <summary>
        /// INI文件路径
        /// </summary>
        private readonly string strINIPath;

        public INIFile(string strPath)
        {
            strINIPath = strPath;
        }

        /// <summary>
        /// 获取程序目录下MealCloud.ini的读写实例
        /// </summary>
        public static INIFile GetInstance()
        {
            if (iniFile == null)
            {
                iniFile = new INIFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MealCloud.ini"));
            }
            return iniFile;
        }

        /// <summary>
        /// 读取节点值，文件或节点不存在返回空字符串，\n还原为换行
        /// </summary>
        public string IniReadValue(string strSection, string strKey)
        {
            lock (lockINI)
            {
                List<string> lstLine = ReadLines();
                int iInsert;
                int iKey = FindKey(lstLine, strSection, strKey, out iInsert);
                // Everything after the first '=' is the value, trimmed, so "Title = a=b" gives
                // "a=b".
                return iKey < 0 ? string.Empty : lstLine[iKey].Substring(lstLine[iKey].IndexOf('=') + 1).Trim().Replace("\\n", "\r\n");
            }
        }

        /// <summary>
        /// 写入节点值，文件、节或节点不存在则新建，换行保存为\n
        /// </summary>
        public void IniWriteValue(string strSection, string strKey, string strValue)
        {
            lock (lockINI)
            {
                List<string> lstLine = ReadLines();
                int iInsert;
                int iKey = FindKey(lstLine, strSection, strKey, out iInsert);
                // A value such as "a\r\nb" is written as a, backslash, n, b; a bare "\n" is stored
                // the same way, and both read back as "\r\n".
                string strLine = string.Format("{0}={1}", strKey, strValue.Replace("\r\n", "\n").Replace("\n", "\\n"));
                if (iKey >= 0)
                {
                    lstLine[iKey] = strLine;
                }
                else if (iInsert >= 0)
                {
                    // The new key goes after the section's last non-blank line, so any blank lines
                    // at the end of the section stay below it.
                    lstLine.Insert(iInsert, strLine);
                }
                else
                {
                    // The section does not exist, so its header and the key are appended at the
                    // end of the file.
                    lstLine.Add(string.Format("[{0}]", strSection));
                    lstLine.Add(strLine);
                }
                // UTF8Encoding(false) writes no byte order mark; reading with Encoding.UTF8
                // accepts files with or without one.
                File.WriteAllLines(strINIPath, lstLine.ToArray(), new UTF8Encoding(false));
            }
        }

        private List<string> ReadLines()
        {
            return File.Exists(strINIPath) ? new List<string>(File.ReadAllLines(strINIPath, Encoding.UTF8)) : new List<string>();
        }

        /// <summary>
        /// 查找节点所在行，iInsert为该节最后一个非空行之后的位置，节不存在为-1
        /// </summary>
        private static int FindKey(List<string> lstLine, string strSection, string strKey, out int iInsert)
        {
            iInsert = -1;
            bool bInSection = false;
            for (int i = 0; i < lstLine.Count; i++)
            {
                string strLine = lstLine[i].Trim();
                if (strLine.StartsWith("[") && strLine.EndsWith("]"))
                {
                    // Every header resets bInSection, so the search stops at the next section; if
                    // the same section header appears again, searching resumes there.
                    bInSection = string.Equals(strLine.Substring(1, strLine.Length - 2).Trim(), strSection, StringComparison.OrdinalIgnoreCase);
                    if (bInSection)
                    {
                        // A matching header alone already gives an insert point just below it, so
                        // an empty section still receives its first key in the right place.
                        iInsert = i + 1;
                    }
                }
                else if (bInSection && strLine.Length > 0)
                {
                    iInsert = i + 1;
                    int iEqual = strLine.IndexOf('=');
                    // Lines starting with '=' never match. Example: in [MealCloud] with
                    // "LeftRow=3" at index 1, asking for "leftrow" returns 1.
                    if (iEqual > 0 && string.Equals(strLine.Substring(0, iEqual).Trim(), strKey, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}
