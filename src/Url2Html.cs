/*
 * Fetches pages of the site chosen by Index and turns them into text-to-address maps, using that
 * site's regexes from confing.ini. Each public method builds a new SoftConfig, so the file is
 * reread on every call. All of them go through getDictionary, which downloads as UTF-8, collects
 * the named groups key and value, and returns an empty map on any error. GetPlayInfo also stores
 * the first match's text in the shared Title.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 读取当前站点的网页，解析出搜索结果、播放及下载列表和地址
    /// </summary>
    public static class Url2Html
    {
        /// <summary>
        /// 当前站点在 confing.ini 中的序号
        /// </summary>
        public static int Index;

        /// <summary>
        /// 当前播放的标题
        /// </summary>
        public static string Title = "当前播放：无";

        /// <summary>
        /// 搜索小说：小说名 - 小说页地址
        /// </summary>
        public static Dictionary<string, string> GetSearchResult(string keyWord)
        {
            SoftConfig sc = new SoftConfig();
            // Example: keyword "a b" is escaped to a%20b before it replaces {0}. A URL without {0}
            // is used unchanged.
            string url = sc.TswSearchUrl[Index].Replace("{0}", Uri.EscapeDataString(keyWord));
            return getDictionary(url, sc.TswSearchRegex[Index]);
        }

        /// <summary>
        /// 小说的播放列表：章节名 - 播放页地址
        /// </summary>
        public static Dictionary<string, string> GetPlayList(string book)
        {
            return getDictionary(book, new SoftConfig().TswPlayListRegex[Index]);
        }

        /// <summary>
        /// 小说的下载列表：章节名 - 下载页地址
        /// </summary>
        public static Dictionary<string, string> GetDownList(string book)
        {
            return getDictionary(book, new SoftConfig().TswDownListRegex[Index]);
        }

        /// <summary>
        /// 读取播放页，设置播放标题并返回媒体地址，失败时返回 ""
        /// </summary>
        public static string GetPlayInfo(string play)
        {
            Dictionary<string, string> dic = getDictionary(play, new SoftConfig().TswPlayInfoRegex[Index]);
            // The method returns during the first pass, so only the first entry sets Title and
            // gives the address. With no match, Title keeps its previous value.
            foreach (string key in dic.Keys)
            {
                Title = "当前播放：" + key;
                return dic[key];
            }
            return "";
        }

        /// <summary>
        /// 读取下载页，返回文件地址，失败时返回 ""
        /// </summary>
        public static string GetDownInfo(string down)
        {
            foreach (string value in getDictionary(down, new SoftConfig().TswDownInfoRegex[Index]).Values)
            {
                return value;
            }
            return "";
        }

        /// <summary>
        /// 读取网页并用正则表达式解析：key 组 - value 组（相对地址按网页地址补全），失败时为空
        /// </summary>
        private static Dictionary<string, string> getDictionary(string url, string regex)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            try
            {
                WebClient wc = new WebClient();
                wc.Encoding = Encoding.UTF8;
                string html = wc.DownloadString(url);
                foreach (Match m in Regex.Matches(html, regex, RegexOptions.IgnoreCase))
                {
                    dic[m.Groups["key"].Value.Trim()] = new Uri(new Uri(url), m.Groups["value"].Value).AbsoluteUri;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("读取网页错误：" + url + " " + e.Message);
            }
            return dic;
        }
    }
}
