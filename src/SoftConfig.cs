/*
 * Supplies file locations under the program folder and per-site settings from confing.ini.
 * readIni() parses the whole file into one map keyed "section|key". The two static update
 * addresses each parse it once, and every new SoftConfig parses it again, so edits to the file
 * reach later instances. The constructor fills seven parallel arrays in which index i holds
 * section Tsw i, with "" wherever a key is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 软件配置，站点及升级地址读自程序目录下的 confing.ini
    /// </summary>
    public class SoftConfig
    {
        /// <summary>
        /// 程序所在目录
        /// </summary>
        private static readonly string appPath = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// 播放列表、下载列表的保存文件
        /// </summary>
        public static string PlayDownListFilePath = Path.Combine(appPath, "PlayDownList.dat");

        /// <summary>
        /// 搜索历史的保存文件
        /// </summary>
        public static string SearchHistoryFilePath = Path.Combine(appPath, "SearchHistory.dat");

        /// <summary>
        /// 小说下载位置
        /// </summary>
        public static string DownPath = Path.Combine(appPath, "downFile");

        /// <summary>
        /// 下载完毕的提示音
        /// </summary>
        public static string DownLoadCompleteFilePath = Path.Combine(appPath, "downComplete.wav");

        /// <summary>
        /// 下载字节数连续多少次（每次 500 毫秒）未变化后重新下载
        /// </summary>
        public static int DownLoadOverTime = 20;

        /// <summary>
        /// 最新版本号的地址
        /// </summary>
        public static string ApplicationUpdateVersionPath = readIni(readIni(), "Update", "VersionUrl");

        /// <summary>
        /// 最新版本的下载页地址
        /// </summary>
        public static string ApplicationUpdateDownLoadPath = readIni(readIni(), "Update", "DownLoadUrl");

        /// <summary>
        /// 各站点的名称、搜索地址（{0} 为关键字）及读取各页面的正则表达式，
        /// 表达式的 key 组为显示的文字，value 组为地址
        /// </summary>
        public string[] TswName = new string[100];
        /// <summary>
        /// All seven arrays have one slot per section Tsw0 to Tsw99 and are filled together, so one
        /// index names the same site in each.
        /// </summary>
        public string[] TswSearchUrl = new string[100];
        public string[] TswSearchRegex = new string[100];
        public string[] TswPlayListRegex = new string[100];
        public string[] TswDownListRegex = new string[100];
        public string[] TswPlayInfoRegex = new string[100];
        public string[] TswDownInfoRegex = new string[100];

        /// <summary>
        /// 读取 [Tsw0] 到 [Tsw99] 的站点设置，没有的为 ""
        /// </summary>
        public SoftConfig()
        {
            Dictionary<string, string> ini = readIni();
            // Sections are looked up by fixed number, so [Tsw100] or a differently named section
            // is never read. A missing [Tsw3] just leaves slot 3 empty in every array.
            for (int i = 0; i < 100; i++)
            {
                string section = "Tsw" + i;
                TswName[i] = readIni(ini, section, "Name");
                TswSearchUrl[i] = readIni(ini, section, "SearchUrl");
                TswSearchRegex[i] = readIni(ini, section, "SearchRegex");
                TswPlayListRegex[i] = readIni(ini, section, "PlayListRegex");
                TswDownListRegex[i] = readIni(ini, section, "DownListRegex");
                TswPlayInfoRegex[i] = readIni(ini, section, "PlayInfoRegex");
                TswDownInfoRegex[i] = readIni(ini, section, "DownInfoRegex");
            }
        }

        /// <summary>
        /// 读取 confing.ini，键为“节|键”，同一键以先出现的为准；文件不存在时为空
        /// </summary>
        private static Dictionary<string, string> readIni()
        {
            Dictionary<string, string> ini = new Dictionary<string, string>();
            string path = Path.Combine(appPath, "confing.ini");
            // A missing file gives an empty map, so every lookup falls back to "".
            if (!File.Exists(path))
            {
                return ini;
            }
            string section = "";
            // Lines before the first header get the section "", which gives keys such as "|Name".
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string text = line.Trim();
                int index = text.IndexOf('=');
                // The header test comes first, so "[a=b]" is a section, not a key. Lines with no
                // '=', or with '=' at index 0, are skipped.
                if (text.StartsWith("[") && text.EndsWith("]"))
                {
                    section = text.Substring(1, text.Length - 2).Trim();
                }
                else if (index > 0)
                {
                    string key = section + "|" + text.Substring(0, index).Trim();
                    // For a repeated key, the first value wins, even when the same section name
                    // appears twice.
                    if (!ini.ContainsKey(key))
                    {
                        ini[key] = text.Substring(index + 1).Trim();
                    }
                }
            }
            return ini;
        }

        /// <summary>
        /// 某节的某个键，没有的为 ""
        /// </summary>
        private static string readIni(Dictionary<string, string> ini, string section, string key)
        {
            string value;
            return ini.TryGetValue(section + "|" + key, out value) ? value : "";
        }
    }
}
