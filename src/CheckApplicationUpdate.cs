/*
 * Downloads the newest version string once, when an instance is built, from the configured version
 * address. Any failure is printed to the console and leaves Version empty.
 */
using System;
using System.Net;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 读取服务器上的最新版本号
    /// </summary>
    public class CheckApplicationUpdate
    {
        public CheckApplicationUpdate()
        {
            Version = "";
            try
            {
                // Trim removes surrounding whitespace, such as a trailing newline, from the
                // downloaded text.
                Version = new WebClient().DownloadString(SoftConfig.ApplicationUpdateVersionPath).Trim();
            }
            catch (Exception e)
            {
                Console.WriteLine("检测新版本错误：" + e.Message);
            }
        }

        /// <summary>
        /// 最新版本号，读取失败时为 ""
        /// </summary>
        public string Version { get; private set; }
    }
}
