/*
 * Holds the saved play list, download list and last play position, read-only from outside. The
 * constructor keeps the given dictionaries themselves rather than copies, so later changes to them
 * show through.
 */
using System.Collections.Generic;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 保存的播放列表、下载列表及最后播放的位置
    /// </summary>
    public class PlayDownList
    {
        /// <summary>
        /// Nothing is checked here: null dictionaries, or an index outside the list, are stored
        /// exactly as passed.
        /// </summary>
        public PlayDownList(Dictionary<string, string> playList, Dictionary<string, string> downList, int lastPlayIndex, int lastPlayProgress)
        {
            PlayList = playList;
            DownList = downList;
            LastPlayIndex = lastPlayIndex;
            LastPlayProgress = lastPlayProgress;
        }

        /// <summary>
        /// 播放列表：标题 - 播放页地址
        /// </summary>
        public Dictionary<string, string> PlayList { get; private set; }

        /// <summary>
        /// 下载列表：标题 - 下载页地址|小说名
        /// </summary>
        public Dictionary<string, string> DownList { get; private set; }

        /// <summary>
        /// 最后播放项的索引，-1 表示没有
        /// </summary>
        public int LastPlayIndex { get; private set; }

        /// <summary>
        /// 最后播放的进度（秒）
        /// </summary>
        public int LastPlayProgress { get; private set; }
    }
}
