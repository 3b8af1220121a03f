/*
 * Holds the saved search keywords. The constructor keeps the given list itself, so either side's
 * later changes are shared.
 */
using System.Collections.Generic;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// 保存的搜索历史
    /// </summary>
    public class SearchHistory
    {
        public SearchHistory(List<string> searchHistoryList)
        {
            SearchHistoryList = searchHistoryList;
        }

        /// <summary>
        /// 最近的搜索关键字，最旧的在前
        /// </summary>
        public List<string> SearchHistoryList { get; private set; }
    }
}
