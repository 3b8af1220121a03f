/*
 * Ends the session or the machine by starting the shutdown command with arguments chosen by the
 * flag.
 */
using System;
using System.Diagnostics;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 注销、关机或重启计算机
    /// </summary>
    public class ShutDown
    {
        /// <summary>
        /// 同 ExitWindowsEx 的标志：0 注销，1 关机，2 重启
        /// </summary>
        public static void DoExitWin(int flg)
        {
            // The flag indexes this array, so 1 picks "-s -t 0"; "-t 0" means no delay.
            string[] arguments = { "-l", "-s -t 0", "-r -t 0" };
            try
            {
                // A flag outside 0 to 2 throws here and is caught below, like a failure to start
                // the command.
                Process.Start("shutdown", arguments[flg]);
            }
            catch (Exception e)
            {
                Console.WriteLine("关机错误：" + e.Message);
            }
        }
    }
}
