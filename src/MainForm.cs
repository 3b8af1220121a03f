/*
 * Runs the audiobook window. A station box and a keyword search fill a result list, and the chosen
 * result expands into chapters. Chapters are copied either into a play list, played by a hidden
 * media player control, or into a download queue that is fetched one item at a time. Load reads
 * the play and download lists, the last played index and position, and the search keywords from
 * two binary files, and exit writes them back. Load also starts three background threads: one
 * polls the player every 500 ms, one drives the download queue, and one checks once for a newer
 * version. The track being played is marked by the checked item of the play list, not by its
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;
using WMPLib;

namespace PlayInternetAudiobook
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Text = "播放网络有声小说 v" + Application.ProductVersion
                + " | 邮箱: author@player.example"
                + " | 微博: http://microblog.example/author";
            // The worker threads started below read controls directly, and set them on the UI
            // thread through BeginInvoke. This setting stops WinForms from throwing
            // InvalidOperationException on those cross-thread reads.
            Control.CheckForIllegalCrossThreadCalls = false;
            wmp.Visible = false;

            // The volume trackbar runs from 0 to 100, matching the player's volume scale, so its
            // value is copied straight across here and on every poll.
            tbVolume.Value = 100;
            wmp.settings.volume = tbVolume.Value;

            // The tray icon stays hidden until the window is minimized; MainForm_SizeChanged shows
            // it and notifyIcon_DoubleClick hides it again.
            notifyIcon.Visible = false;
            notifyIcon.Text = "当前播放：无";

            // The result list is bound to dictionary entries, so each row shows the entry's key
            // and SelectedValue returns its value, which showList passes to Url2Html.
            lstResult.DisplayMember = "key";
            lstResult.ValueMember = "value";

            // The lists load before the player thread starts. If the saved data has a last played
            // index, playback of that item begins here.
            loadPlayDownList();

            loadSearchHistory();

            // The overlay starts 2 pixels above and left of the search group and is 410 by 320. It
            // therefore covers the search group (y 12 to 150) and the file list group (y 156 to
            // 326) while a search or chapter parse runs.
            lblLoading.Location = new Point(grpSearch.Location.X - 2, grpSearch.Location.Y - 2);
            lblLoading.Width = 410;
            lblLoading.Height = 320;
            lblLoading.BringToFront();
            lblLoading.Visible = false;
            SoftConfig sc = new SoftConfig();
            // At most 100 station names are read. The loop stops at the first entry equal to the
            // empty string, so names after a gap are not listed.
            for (int i = 0; i <= 99; i++)
            {
                if (sc.TswName[i] == "")
                {
                    break;
                }

                cboStation.Items.Add(sc.TswName[i]);
            }

            Url2Html.Index = 0;

            // Setting the index from -1 to 0 raises cboStation_SelectedIndexChanged, which sets
            // Url2Html.Index again and resets the result and file lists.
            cboStation.SelectedIndex = 0;

            cboSearch.SelectedIndex = -1;

            // This thread never returns on its own; exitApplication aborts it.
            checkPlayStateThread = new Thread(new ThreadStart(checkPlayState));
            checkPlayStateThread.Start();

            checkDownFileThread = new Thread(new ThreadStart(checkDownFile));
            checkDownFileThread.Start();

            // This thread is not aborted on exit; it ends after its single check.
            checkApplicationUpdateThread = new Thread(new ThreadStart(checkApplicationUpdate));
            checkApplicationUpdateThread.Start();

            // The about box is shown each time the form loads.
            tssBtnAbout_ButtonClick(sender, e);
        }

        private void tssBtnAbout_ButtonClick(object sender, EventArgs e)
        {
            string about = "/***************************************************************\\\n" +
                "                        网络有声小说播放器\n" +
                "*****************************************************************\n" +
                "【名    称】网络有声小说播放器\n" +
                "【类    型】网络应用程序\n" +
                "【版    本】1.1.4.0\n" +
                "【版权所有】王晓峰\n" +
                "【授权费用】免费\n" +
                "【简要说明】\n" +
                "    1、本软件主要通过解析免费有声小说网站页面，生成播放、下载列表\n" +
                "    2、软件支持模糊查询搜索，支持连续自动播放，也支持批量下载\n" +
                "    3、小说下载位置在本软件跟目录的 downFile 文件夹内\n" +
                "    4、本软件完全免费，在功能上没有任何限制\n" +
                "    5、如软件出现程序上的逻辑问题或你有更好的建议与想法请邮箱联系我\n" +
                "       我的邮箱地址是：author@player.example\n" +
                "       我的微博地址是：http://microblog.example/author\n" +
                "【更新日志】\n" +
                "    2012-11-12    1.1.4.0    取消程序自动更新的功能，改为主动检测被动更新\n" +
                "                             优化程序代码，使程序运行更加流畅\n" +
                "                             新增自定义下载站点的功能，须修改confing.ini\n" +
                "                             新增记录最近十条搜索关键字的功能\n" +
                "    2012-10-13    1.1.3.3    删除说明页面等待时间\n" +
                "                             优化自动关机代码\n" +
                "                             为搜索和解析地址加入线程，防止界面假死\n" +
                "    2012-09-08    1.1.3.2    修正自动地址读取失败，导致程序自动关闭的问题\n" +
                "    2012-07-07    1.1.3.1    增加程序自动更新的功能\n" +
                "    2012-07-07    1.1.3.0    增加解决由于各种问题导致下载卡住的功能\n" +
                "    2012-04-28    1.1.2.0    增加下载完毕后播放提示音的功能\n" +
                "                             增加下载完毕自动关机的功能\n" +
                "    2012-04-04    1.1.1.0    所有列表添加清空等选项\n" +
                "                             下载保存路径自动添加分类文件夹\n" +
                "                             增加下载完毕后，自动修改标题属性\n" +
                "    2012-03-22    1.1.0.0    软件重新设置布局\n" +
                "                             增加播放列表的功能\n" +
                "                             增加保存播放列表、下载列表的功能\n" +
                "    2012-01-31    1.0.4.0    托盘图标添加右键菜单功能\n" +
                "    2012-01-25    1.0.3.0    下载文件列表增加右键菜单功能\n" +
                "    2012-01-09    1.0.2.0    完成下载功能，重新设计软件界面\n" +
                "    2012-01-08    1.0.1.0    完善播放功能，设计下载界面\n" +
                "    2012-01-07    1.0.0.0    初步开发基本功能\n" +
                "\\***************************************************************/";
            MessageBox.Show(this, about, "关于");
        }

        private void cboStation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The station index must be set before any search, since every Url2Html call that
            // follows works against the chosen station.
            Url2Html.Index = cboStation.SelectedIndex;
            cboSearch.SelectedIndex = -1;
            // Old results are replaced by a single entry whose key and value are both a space, and
            // the chapter list is cleared, so no result from the previous station stays
            // selectable.
            Dictionary<String, String> dic = new Dictionary<string, string>();
            dic.Add(" ", " ");
            BindingSource bs = new BindingSource(dic, null);
            lstResult.DataSource = bs;
            lvFileList.Items.Clear();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The typed text is taken as is, so a keyword with extra spaces counts as a new
            // history entry.
            string keyWord = cboSearch.Text;
            if (keyWord == "")
            {
                MessageBox.Show("关键字不能为空！");
                return;
            }

            // The history keeps at most ten keywords, oldest first. For example, with ten entries
            // and a new word, item 0 is removed and the word is appended, leaving ten. A word
            // already present is not moved.
            if (!cboSearch.Items.Contains(keyWord))
            {
                if (cboSearch.Items.Count >= 10)
                {
                    cboSearch.Items.RemoveAt(0);
                }
                cboSearch.Items.Add(keyWord);
            }
            // The keyword is handed to the search thread through this field, so a second click
            // before the first search finishes overwrites it.
            this.keyWord = keyWord;
            lblLoading.Visible = true;
            searchThread = new Thread(new ThreadStart(searchList));
            searchThread.Start();
        }

        private void searchList()
        {
            // Runs on the worker thread, so the window stays responsive during the network call.
            Dictionary<String, String> dic = Url2Html.GetSearchResult(keyWord);
            // The result is shown on the UI thread.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                lstResult.BeginUpdate();
                // An empty result leaves the previous list in place, but the overlay is still
                // hidden.
                if (dic.Count > 0)
                {
                    BindingSource bs = new BindingSource(dic, null);
                    lstResult.DataSource = bs;
                }
                lstResult.EndUpdate();
                lblLoading.Visible = false;
            }));
        }
        /// <summary>
        /// Written by btnSearch_Click on the UI thread and read by searchList on the worker thread.
        /// </summary>
        private string keyWord;
        private Thread searchThread;

        private void btnShowList_Click(object sender, EventArgs e)
        {
            // Nothing happens until a result is selected, because showList reads SelectedValue and
            // Text.
            if (lstResult.SelectedItem == null)
            {
                return;
            }
            lblLoading.Visible = true;
            showListThread = new Thread(new ThreadStart(showList));
            showListThread.Start();
        }

        private void showList()
        {
            // Both lists are fetched for the same selected value, and their keys are matched up
            // below, so each chapter key is expected in both dictionaries.
            Dictionary<String, String> playDic = Url2Html.GetPlayList(lstResult.SelectedValue.ToString());
            Dictionary<String, String> downDic = Url2Html.GetDownList(lstResult.SelectedValue.ToString());
            // The chapters are listed on the UI thread.
            this.BeginInvoke(new MethodInvoker(delegate
            {
                lvFileList.Items.Clear();
                this.lvFileList.BeginUpdate();
                foreach(String key in playDic.Keys)
                {
                    // Entries whose key is blank or only spaces are skipped.
                    if (key.Trim() == "")
                    {
                        continue;
                    }
                    // The row text is the result title, a hyphen and the chapter key. The tag
                    // packs the play part, the download part and the title, joined by '|', which
                    // tsmiAddPlay_Click and tsmiAddDown_Click split apart again.
                    ListViewItem item = new ListViewItem(lstResult.Text + "-" + key);
                    item.Tag = playDic[key] + "|" + downDic[key] + "|" + lstResult.Text;
                    lvFileList.Items.Add(item);
                }
                this.lvFileList.EndUpdate();
                lblLoading.Visible = false;
            }));
        }

        private Thread showListThread;

        private void lvPlayList_DoubleClick(object sender, EventArgs e)
        {
            // The earlier track is unchecked first, because getSelectIndex returns the first
            // checked item. Without this step, an earlier checked item would win over the one just
            // clicked.
            int preSelectIndex = this.getSelectIndex(lvPlayList);
            if (preSelectIndex >= 0)
            {
                lvPlayList.Items[preSelectIndex].Checked = false;
            }
            ((ListView)sender).SelectedItems[0].Checked = true;
            setPlayUrl();
        }

        /// <summary>
        /// 设置播放的url地址
        /// </summary>
        private void setPlayUrl()
        {
            // The track to play is the first checked item. The caller has already checked it.
            int selectIndex = this.getSelectIndex(lvPlayList);
            if (selectIndex < 0)
            {
                return;
            }
            ListViewItem item = lvPlayList.Items[selectIndex];
            // Every row is reset to unchecked, unselected, white and black, so exactly one row
            // ends up checked and highlighted.
            for (int i = 0; i < lvPlayList.Items.Count; i++)
            {
                lvPlayList.Items[i].Checked = false;
                lvPlayList.Items[i].Selected = false;
                lvPlayList.Items[i].BackColor = Color.FromArgb(255, 255, 255);
                lvPlayList.Items[i].ForeColor = Color.FromArgb(0, 0, 0);
            }
            item.Checked = true;
            item.BackColor = Color.FromArgb(0, 128, 255);
            item.ForeColor = Color.FromArgb(255, 128, 0);
            item.EnsureVisible();
            string itemValue = item.Tag.ToString();
            // An item with an empty or blank tag, or whose play address resolves to the empty
            // string, is only highlighted. The player keeps its current media.
            if (itemValue.Trim() == "")
            {
                return;
            }
            string url = Url2Html.GetPlayInfo(itemValue);
            if (url == "")
            {
                return;
            }
            wmp.URL = url;
            // Calls play itself: the play/pause toggle would pause the new track while the button
            // still reads 暂停 for the track that was playing.
            wmp.Ctlcontrols.play();
        }

        /// <summary>
        /// 检查当前播放状态
        /// </summary>
        private void checkPlayState()
        {
            // Each pass sleeps 500 ms and then waits for the UI-thread delegate to finish, so
            // polls never pile up in the message queue.
            while (true)
            {
                Thread.Sleep(500);
                // The poll reads the player and sets the controls, so it runs on the UI thread,
                // and the thread waits for it there.
                this.EndInvoke(this.BeginInvoke(new MethodInvoker(delegate
                {
                    try
                    {
                        // The array is indexed by the player's play state number from 0 to 12, so
                        // the state text below is playState[state]. For example, 3 gives the
                        // playing text.
                        string[] playState = {
                            "未定义",
                            "停止",
                            "暂停",
                            "播放",
                            "快进",
                            "快退",
                            "正在缓冲",
                            "等待",
                            "媒体损坏",
                            "正在连接",
                            "准备就绪",
                            "重新链接",
                            "丢失"
                        };
                        int state = (int)wmp.playState;
                        // The buttons are updated before the early return, so state 0 still
                        // disables the playback controls.
                        setControlsState(state);

                        if (state == 0)
                        {
                            return;
                        }

                        double current = wmp.Ctlcontrols.currentPosition;
                        double duration = wmp.currentMedia.duration;
                        lblPlayNow.Text = Url2Html.Title;
                        notifyIcon.Text = Url2Html.Title;
                        lblState.Text = "状态：" + playState[state];
                        lblPositionNow.Text = wmp.Ctlcontrols.currentPositionString;
                        lblPositionAll.Text = wmp.currentMedia.durationString;
                        // The progress trackbar works in whole seconds. Its maximum is the media
                        // length, which lets tbProgress_Scroll copy its value straight into the
                        // player position.
                        tbProgress.Maximum = (int)duration;
                        // The play bar is a percentage. For example, 30 s into a 120 s track gives
                        // 30 / 120 * 100 = 25.
                        pbPlay.Value = (int)(current / duration * 100);
                        pbDown.Value = wmp.network.downloadProgress;
                        wmp.settings.volume = tbVolume.Value;
                        tbProgress.Value = (int)current;

                        //自动播放下一个
                        if (current > duration - 1 && state == 3)
                        {
                            // btnNext is enabled only when a later item exists, so it guards the
                            // index step in btnNext_Click. On the last item, all rows are reset
                            // instead and playback simply ends.
                            if (btnNext.Enabled)
                            {
                                btnNext_Click(new Object(), new EventArgs());
                            }
                            else
                            {
                                for (int i = 0; i < lvPlayList.Items.Count; i++)
                                {
                                    lvPlayList.Items[i].Checked = false;
                                    lvPlayList.Items[i].Selected = false;
                                    lvPlayList.Items[i].BackColor = Color.FromArgb(255, 255, 255);
                                    lvPlayList.Items[i].ForeColor = Color.FromArgb(0, 0, 0);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine("检查当前播放状态错误：" + e.Message);
                    }
                })));
            }
        }

        private void notifyIcon_DoubleClick(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.Activate();
            this.notifyIcon.Visible = false;
        }

        private void MainForm_SizeChanged(object sender, EventArgs e)
        {
            // Minimizing hides the window and moves the app to the tray icon with a balloon hint.
            // Double-clicking the icon, or its show menu item, restores it.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
                this.notifyIcon.Visible = true;
                this.notifyIcon.ShowBalloonTip(0, "提示", "双击这里显示程序界面！\n右键显示更多功能！", ToolTipIcon.Info);
            }
        }

        private void tbProgress_Scroll(object sender, EventArgs e)
        {
            // The trackbar value is in seconds, because checkPlayState sets its maximum to the
            // media duration.
            wmp.Ctlcontrols.currentPosition = this.tbProgress.Value;
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // The button text is set by setControlsState from the player state, so it decides
            // between play and pause. The tray menu item calls this same handler.
            if (this.btnPlay.Text == "播放")
            {
                wmp.Ctlcontrols.play();
            }
            else
            {
                wmp.Ctlcontrols.pause();
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.wmp.Ctlcontrols.stop();
        }

        private void btnPre_Click(object sender, EventArgs e)
        {
            int selectIndex = this.getSelectIndex(lvPlayList);
            if (selectIndex < 0)
            {
                return;
            }
            // The current item is unchecked before its neighbour is checked, so that setPlayUrl's
            // getSelectIndex finds the neighbour.
            ListViewItem preItem = lvPlayList.Items[selectIndex];
            preItem.Checked = false;
            selectIndex--;
            ListViewItem nextItem = lvPlayList.Items[selectIndex];
            if (nextItem == null)
            {
                return;
            }
            nextItem.Checked = true;
            this.setPlayUrl();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // Next and previous move from the checked item, not the selected one. They do nothing
            // when no item is checked.
            int selectIndex = this.getSelectIndex(lvPlayList);
            if (selectIndex < 0)
            {
                return;
            }
            ListViewItem preItem = lvPlayList.Items[selectIndex];
            preItem.Checked = false;
            selectIndex++;
            ListViewItem nextItem = lvPlayList.Items[selectIndex];
            if (nextItem == null)
            {
                return;
            }
            nextItem.Checked = true;
            this.setPlayUrl();
        }

        /// <summary>
        /// 获取播放列表的当前选择索引
        /// </summary>
        private int getSelectIndex(ListView lv)
        {
            // Returns the index of the first checked item, or -1 when none is checked or the list
            // is empty. For example, with three items and item 1 checked, it returns 1. With none
            // checked, it returns -1 when i reaches 2.
            int i = 0;
            for (; i < lv.Items.Count; i++)
            {
                if (lv.Items[i].Checked)
                {
                    break;
                }
                else if (i == lv.Items.Count - 1)
                {
                    return -1;
                }
            }
            // On an empty list the loop never runs and i stays 0, so it is forced to -1 here.
            if (lv.Items.Count == 0)
            {
                i = -1;
            }
            return i;
        }

        /// <summary>
        /// 根据播放状态设置播放控件不可用
        /// </summary>
        private void setControlsState(int state)
        {
            #region 播放状态
            // The cases are the player's play state numbers: 1 stopped, 2 paused, 3 playing. Every
            // other state disables playback, volume and progress.
            switch (state)
            {
                case 1://停止
                    {
                        btnPlay.Enabled = true;
                        btnPlay.Text = "播放";
                        btnStop.Enabled = false;
                        tbVolume.Enabled = true;
                        tbProgress.Enabled = true;
                        tsmiPlay.Enabled = true;
                        tsmiPlay.Text = "播放";
                        // Previous is allowed when the checked index is above 0, and next when it
                        // is below the last index. For example, with three items and none checked,
                        // the index is -1, so next is enabled and previous is not.
                        this.btnPre.Enabled = this.getSelectIndex(lvPlayList) > 0 ? true : false;
                        this.btnNext.Enabled = this.getSelectIndex(lvPlayList) < lvPlayList.Items.Count - 1 ? true : false;
                        this.tsmiPre.Enabled = this.getSelectIndex(lvPlayList) > 0 ? true : false;
                        this.tsmiNext.Enabled = this.getSelectIndex(lvPlayList) < lvPlayList.Items.Count - 1 ? true : false;
                        break;
                    }
                case 2://暂停
                    {
                        btnPlay.Enabled = true;
                        btnPlay.Text = "播放";
                        btnStop.Enabled = true;
                        tbVolume.Enabled = true;
                        tbProgress.Enabled = true;
                        tsmiPlay.Enabled = true;
                        tsmiPlay.Text = "播放";
                        this.btnPre.Enabled = this.getSelectIndex(lvPlayList) > 0 ? true : false;
                        this.btnNext.Enabled = this.getSelectIndex(lvPlayList) < lvPlayList.Items.Count - 1 ? true : false;
                        this.tsmiPre.Enabled = this.getSelectIndex(lvPlayList) > 0 ? true : false;
                        this.tsmiNext.Enabled = this.getSelectIndex(lvPlayList) < lvPlayList.Items.Count - 1 ? true : false;
                        break;
                    }
                case 3://播放
                    {
                        this.btnPlay.Enabled = true;
                        this.btnPlay.Text = "暂停";
                        this.btnStop.Enabled = true;
                        this.tbVolume.Enabled = true;
                        this.tbProgress.Enabled = true;
                        this.tsmiPlay.Text = "暂停";
                        this.btnPre.Enabled = this.getSelectIndex(lvPlayList) > 0 ? true : false;
                        this.btnNext.Enabled = this.getSelectIndex(lvPlayList) < lvPlayList.Items.Count - 1 ? true : false;
                        this.tsmiPre.Enabled = this.getSelectIndex(lvPlayList) > 0 ? true : false;
                        this.tsmiNext.Enabled = this.getSelectIndex(lvPlayList) < lvPlayList.Items.Count - 1 ? true : false;
                        break;
                    }
                default:
                    {
                        this.btnPlay.Enabled = false;
                        btnStop.Enabled = false;
                        this.btnNext.Enabled = false;
                        this.btnPre.Enabled = false;
                        this.tbVolume.Enabled = false;
                        this.tbProgress.Enabled = false;
                        break;
                    }
            }
            #endregion

            /***********************以下是更改设置托盘图标上菜单项的设置**************************/
            tsmiPlay.Enabled = this.btnPlay.Enabled;
            this.tsmiPlay.Text = btnPlay.Text;
            tsmiStop.Enabled = this.btnStop.Enabled;
            tsmiPre.Enabled = this.btnPre.Enabled;
            tsmiNext.Enabled = this.btnNext.Enabled;
        }

        private Thread checkPlayStateThread;
        private Thread checkDownFileThread;
        private Thread checkApplicationUpdateThread;
        /// <summary>
        /// Set by the download thread just before it asks for a shutdown. MainForm_FormClosing
        /// reads it to skip the confirmation prompt.
        /// </summary>
        bool isShutDown = false;

        /// <summary>
        /// 关闭软件
        /// </summary>
        private void exitApplication()
        {
            // The lists and history are saved first, while the controls they read still exist.
            // Then the polling threads are stopped and the message loop ends.
            this.savePlayDownList();
            this.saveSearchHistory();
            this.notifyIcon.Visible = false;
            this.checkPlayStateThread.Abort();
            this.checkDownFileThread.Abort();
            Application.ExitThread();
        }

        private void tsmiExit_Click(object sender, EventArgs e)
        {
            // The tray exit routes through the same close handler, so it gets the same
            // confirmation prompt. Choosing No only sets Cancel on these throwaway args, which
            // leaves the form as it is.
            MainForm_FormClosing(sender, new FormClosingEventArgs(CloseReason.None, false));
        }

        /// <summary>
        /// 保存播放列表、下载列表
        /// </summary>
        private void savePlayDownList()
        {
            Dictionary<string, string> playDic = new Dictionary<string, string>();
            Dictionary<string, string> downDic = new Dictionary<string, string>();
            for (int i = 0; i < lvPlayList.Items.Count; i++)
            {
                ListViewItem item = lvPlayList.Items[i];
                // The indexer keeps one entry per title, so repeated titles in the play list are
                // saved once.
                playDic[item.Text] = item.Tag.ToString();
            }
            for (int i = 0; i < lvDownList.Items.Count; i++)
            {
                ListViewItem item = lvDownList.Items[i];
                // Add requires unique titles. tsmiAddDown_Click skips titles already queued, which
                // keeps the download list free of duplicates.
                downDic.Add(item.Text, item.Tag.ToString());
            }
            int lastPlayIndex = this.getSelectIndex(lvPlayList);
            if (lastPlayIndex >= 0)
            {
                // The saved play list holds a repeated title once, at its first place, so the
                // index is taken in the saved list.
                lastPlayIndex = new List<string>(playDic.Keys).IndexOf(lvPlayList.Items[lastPlayIndex].Text);
            }
            try
            {
                // File layout: play dictionary, download dictionary, last played index, then
                // progress in seconds. loadPlayDownList reads these in the same order.
                FileStream fs = new FileStream(SoftConfig.PlayDownListFilePath, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs, Encoding.UTF8);
                writeDictionary(bw, playDic);
                writeDictionary(bw, downDic);
                bw.Write(lastPlayIndex);
                bw.Write(tbProgress.Value);
                bw.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("保存播放、下载列表错误：" + e.Message);
            }
        }

        /// <summary>
        /// 加载播放列表、下载列表
        /// </summary>
        private void loadPlayDownList()
        {
            Dictionary<string, string> playDic = new Dictionary<string, string>();
            Dictionary<string, string> downDic = new Dictionary<string, string>();
            int lastPlayIndex = -1;
            FileStream fs = null;
            try
            {
                // OpenOrCreate makes an empty file on first run. The first ReadInt32 then fails at
                // end of stream, the catch logs it, and both lists stay empty.
                fs = new FileStream(SoftConfig.PlayDownListFilePath, FileMode.OpenOrCreate);
                BinaryReader br = new BinaryReader(fs, Encoding.UTF8);
                // The arguments are evaluated left to right, which matches the write order in
                // savePlayDownList.
                PlayDownList pdl = new PlayDownList(readDictionary(br), readDictionary(br), br.ReadInt32(), br.ReadInt32());
                br.Close();
                playDic = pdl.PlayList;
                downDic = pdl.DownList;
                lvPlayList.Items.Clear();
                lvPlayList.BeginUpdate();
                foreach (string key in playDic.Keys)
                {
                    ListViewItem item = new ListViewItem(key);
                    item.Tag = playDic[key];
                    lvPlayList.Items.Add(item);
                }
                lvPlayList.EndUpdate();
                lvDownList.Items.Clear();
                lvDownList.BeginUpdate();
                foreach (string key in downDic.Keys)
                {
                    ListViewItem item = new ListViewItem(key);
                    item.Tag = downDic[key];
                    // Size, progress and downloaded amount start as placeholders until
                    // checkDownFile reports real figures.
                    item.SubItems.AddRange(new string[] { "未知", "0%", "未知" });
                    lvDownList.Items.Add(item);
                }
                lvDownList.EndUpdate();
                lastPlayIndex = pdl.LastPlayIndex;
                if (lastPlayIndex >= 0)
                {
                    // Checking the saved index and calling setPlayUrl resumes that track. The
                    // saved position is then put back on the trackbar only; the player itself is
                    // not moved here.
                    lvPlayList.Items[lastPlayIndex].Checked = true;
                    setPlayUrl();
                }
                tbProgress.Value = pdl.LastPlayProgress;
            }
            catch (Exception e)
            {
                Console.WriteLine("加载播放、下载列表错误：" + e.Message);
            }
            finally
            {
                // A failed read closes the file too, so that savePlayDownList can write it.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// 写入字典
        /// </summary>
        private void writeDictionary(BinaryWriter bw, Dictionary<string, string> dic)
        {
            // Each dictionary is written as a count followed by key and value pairs. BinaryWriter
            // prefixes each string with its length, which ReadString relies on.
            bw.Write(dic.Count);
            foreach (string key in dic.Keys)
            {
                bw.Write(key);
                bw.Write(dic[key]);
            }
        }

        /// <summary>
        /// 读取字典
        /// </summary>
        private Dictionary<string, string> readDictionary(BinaryReader br)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            int count = br.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                string key = br.ReadString();
                // The indexer means a repeated key in the file keeps its last value and does not
                // throw.
                dic[key] = br.ReadString();
            }
            return dic;
        }

        /// <summary>
        /// 保存搜索历史
        /// </summary>
        private void saveSearchHistory()
        {
            try
            {
                List<string> list = new List<string>();
                for (int i = 0; i < cboSearch.Items.Count; i++)
                {
                    list.Add(cboSearch.Items[i].ToString());
                }
                // Create truncates any old file, so a cleared history is saved as a count of zero.
                FileStream fs = new FileStream(SoftConfig.SearchHistoryFilePath, FileMode.Create);
                BinaryWriter bw = new BinaryWriter(fs, Encoding.UTF8);
                bw.Write(list.Count);
                for (int i = 0; i < list.Count; i++)
                {
                    bw.Write(list[i]);
                }
                bw.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("保存搜索历史错误：" + e.Message);
            }
        }

        /// <summary>
        /// 加载搜索历史
        /// </summary>
        private void loadSearchHistory()
        {
            FileStream fs = null;
            try
            {
                fs = new FileStream(SoftConfig.SearchHistoryFilePath, FileMode.OpenOrCreate);
                BinaryReader br = new BinaryReader(fs, Encoding.UTF8);
                List<string> readList = new List<string>();
                // The layout is a count followed by that many length-prefixed strings, as written
                // by saveSearchHistory.
                int count = br.ReadInt32();
                for (int i = 0; i < count; i++)
                {
                    readList.Add(br.ReadString());
                }
                br.Close();
                SearchHistory sh = new SearchHistory(readList);
                List<string> list = sh.SearchHistoryList;
                cboSearch.Items.Clear();
                cboSearch.BeginUpdate();
                for (int i = 0; i < list.Count; i++)
                {
                    cboSearch.Items.Add(list[i]);
                }
                cboSearch.EndUpdate();
            }
            catch (Exception e)
            {
                Console.WriteLine("加载搜索历史错误：" + e.Message);
            }
            finally
            {
                // A failed read closes the file too, so that saveSearchHistory can write it.
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // The button text says "show" only while the search and download side is hidden, so
            // this branch widens the form to 835. Otherwise it narrows the form to 410, leaving
            // only the player side and this button.
            if (btnShow.Text.IndexOf("显") >= 0)
            {
                this.Width = 835;
                btnShow.Text = "隐  藏  搜  索  及  下  载  界  面";
            }
            else
            {
                this.Width = 410;
                btnShow.Text = "显  示  搜  索  及  下  载  界  面";
            }
            this.cboSearch.Focus();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After the download thread has started a shutdown, closing goes straight to saving
            // and exiting without asking.
            if (isShutDown)
            {
                this.exitApplication();
                return;
            }
            DialogResult dr = MessageBox.Show("确认要退出本程序吗？", "提示", MessageBoxButtons.YesNo);
            if (dr == DialogResult.Yes)
            {
                this.exitApplication();
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void tsmiClear_Click(object sender, EventArgs e)
        {
            // The history is saved right away, so the cleared list persists even if the app later
            // ends without going through exitApplication.
            this.cboSearch.Items.Clear();
            this.saveSearchHistory();
        }

        /// <summary>
        /// 检查应用程序的升级状况
        /// </summary>
        private void checkApplicationUpdate()
        {
            CheckApplicationUpdate cau = new CheckApplicationUpdate();
            // Any difference from the running version prompts, because the versions are compared
            // as strings. An empty version means no update information and ends the check quietly.
            if (cau.Version == "" || Application.ProductVersion == cau.Version)
            {
                return;
            }
            // The prompt is shown on the UI thread, so that it never opens beside the about box
            // on a second thread.
            DialogResult selectResult = (DialogResult)this.EndInvoke(this.BeginInvoke(new Func<DialogResult>(delegate { return MessageBox.Show(this, "检测到有最新版本，是否下载？", "提示", MessageBoxButtons.YesNo); })));
            if (selectResult == DialogResult.No)
            {
                return;
            }

            // Opens the update download page in Internet Explorer. Nothing is downloaded or
            // installed by the app.
            System.Diagnostics.Process.Start("iexplore.exe", SoftConfig.ApplicationUpdateDownLoadPath);
        }

        private void checkDownFile()
        {
            while (true)
            {
                Thread.Sleep(500);
                // An empty queue is the point at which the optional shutdown happens. The lists
                // are saved before the shutdown call because the normal exit path may not run.
                if (lvDownList.Items.Count < 1)
                {
                    #region 关机
                    if (chkShutDown.Checked)
                    {
                        this.savePlayDownList();
                        ShutDown.DoExitWin(1);
                        isShutDown = true;
                    }
                    #endregion
                    continue;
                }
                // Only the head of the queue is ever downloaded. It is removed when done, so the
                // next item moves to index 0 on a later poll.
                ListViewItem item = lvDownList.Items[0];
                // The field is read once a poll, as the list's menus can set it to null meanwhile.
                DownFile df = this.df;
                if (df == null)
                {//从下载列表中开始下载
                    this.noDownLoadChangeTime = 0;
                    this.preDownLoadBytes = 0;

                    // The download tag holds the download part and the title, split on '|'. The
                    // title is joined to DownPath to form the save location.
                    string[] downInfo = item.Tag.ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    string url = Url2Html.GetDownInfo(downInfo[0]);
                    this.df = new DownFile(url, SoftConfig.DownPath + "/" + downInfo[1], item.Text);
                }
                else if (df.Finish)
                {//下载完毕
                    // The finished row is removed on the UI thread, and the thread waits for that
                    // before dropping df. The next poll then starts the new head item.
                    this.EndInvoke(this.BeginInvoke(new MethodInvoker(delegate { lvDownList.Items.Remove(item); })));
                    this.df = null;
                    #region 报警
                    string filePath=SoftConfig.DownLoadCompleteFilePath;
                    // Without the sound file, the completion sound is skipped. The finished row
                    // has already been removed.
                    if (!File.Exists(filePath))
                    {
                        continue;
                    }
                    if (chkPlayWmv.Checked)
                    {
                        // A separate player instance plays the sound at full volume, so the
                        // audiobook being played is not interrupted.
                        WindowsMediaPlayer wmpe = new WindowsMediaPlayerClass();
                        wmpe.settings.volume = 100;
                        wmpe.URL = filePath;
                        wmpe.controls.play();
                    }
                    #endregion
                }
                else
                {//正在下载中
                    this.EndInvoke(this.BeginInvoke(new MethodInvoker(delegate
                    {
                        // Sizes are shown in kilobytes. For example, 2,097,152 total bytes shows
                        // as 2048 KB.
                        item.SubItems[1].Text = (df.TotalBytes / 1024).ToString() + " KB";
                        item.SubItems[2].Text = df.DownProgress.ToString() + "%";
                        item.SubItems[3].Text = (df.DownBytes / 1024).ToString() + " KB";
                    })));
                    // Counts the 500 ms polls in a row in which the byte count did not move. The
                    // counter is zeroed when a new download starts and when the count moves.
                    if (preDownLoadBytes == df.DownBytes)
                    {//长时间没有下载内容，重新下载
                        noDownLoadChangeTime++;
                    }
                    else
                    {
                        noDownLoadChangeTime = 0;
                    }
                    // Past the limit, df is dropped and the next poll restarts the same head item
                    // from the beginning. For example, a limit of 20 means 21 unchanged polls in a
                    // row, about 10.5 seconds.
                    if (noDownLoadChangeTime > SoftConfig.DownLoadOverTime)
                    {
                        this.df = null;
                    }
                    else
                    {
                        preDownLoadBytes = df.DownBytes;
                    }
                }
            }
        }

        #region 文件列表

        /// <summary>
        /// Returns the first item whose text equals the key exactly, or null when there is none.
        /// </summary>
        private ListViewItem getListViewItemByText(ListView lv, string key)
        {
            for (int i = 0; i < lv.Items.Count; i++)
            {
                ListViewItem lvi = lv.Items[i];
                if (key == lvi.Text)
                {
                    return lvi;
                }
            }
            return null;
        }

        private void tsmiChoose_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            // The three menu items share this handler and are told apart by their text, so
            // renaming a menu item changes its behaviour. Any text other than select all or select
            // none inverts the selection.
            string tag=tsmi.Text;
            for (int i = 0; i < lvFileList.Items.Count; i++)
            {
                ListViewItem lvi = lvFileList.Items[i];
                lvi.Selected = tag == "全部选择" ? true : tag == "全部不选" ? false : !lvi.Selected;
            }
        }
        
        private void tsmiAddPlay_Click(object sender, EventArgs e)
        {
            this.lvPlayList.BeginUpdate();
            for (int i = 0; i < lvFileList.Items.Count; i++)
            {
                ListViewItem lvi = lvFileList.Items[i];
                // Only selected rows are copied. Repeats are allowed, so one chapter can be queued
                // for playing more than once.
                if (lvi.Selected)
                {
                    ListViewItem item = new ListViewItem(lvi.Text);
                    string[] temp = lvi.Tag.ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // The play list keeps only the play part of the packed tag, which setPlayUrl
                    // passes to Url2Html.GetPlayInfo.
                    item.Tag = temp[0];
                    lvPlayList.Items.Add(item);
                }
            }
            this.lvPlayList.EndUpdate();
        }

        private void tsmiAddDown_Click(object sender, EventArgs e)
        {
            this.lvDownList.BeginUpdate();
            for (int i = 0; i < lvFileList.Items.Count; i++)
            {
                ListViewItem lvi = lvFileList.Items[i];
                // A title already queued for download is skipped whether or not it is selected, so
                // the download list never holds the same title twice.
                if (getListViewItemByText(lvDownList, lvi.Text) != null)
                {
                    continue;
                }
                if (lvi.Selected)
                {
                    ListViewItem item = new ListViewItem(lvi.Text);
                    string[] temp = lvi.Tag.ToString().Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // The tag keeps the download part and the title, the two fields checkDownFile
                    // splits out.
                    item.Tag = temp[1] + "|" + temp[2];
                    item.SubItems.AddRange(new string[] { "未知", "0%", "未知" });
                    lvDownList.Items.Add(item);
                }
            }
            this.lvDownList.EndUpdate();
        }

        #endregion

        #region 播放列表
        private void tsmiPlayChoose_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            string tag = tsmi.Text;
            for (int i = 0; i < lvPlayList.Items.Count; i++)
            {
                ListViewItem lvi = lvPlayList.Items[i];
                lvi.Selected = tag == "全部选择" ? true : tag == "全部不选" ? false : !lvi.Selected;
            }
        }

        private void tsmiRemove_Click(object sender, EventArgs e)
        {
            // Removal goes from the last selected item backwards, since each removal shrinks
            // SelectedItems.
            for (int i = lvPlayList.SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem lvi = lvPlayList.SelectedItems[i];
                lvPlayList.Items.Remove(lvi);
            }
        }

        private void tsmiRemoveAll_Click(object sender, EventArgs e)
        {

            lvPlayList.Items.Clear();
        }

        #endregion

        #region 下载列表
        private void tsmiDownChoose_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            string tag = tsmi.Text;
            for (int i = 0; i < lvDownList.Items.Count; i++)
            {
                ListViewItem lvi = lvDownList.Items[i];
                lvi.Selected = tag == "全部选择" ? true : tag == "全部不选" ? false : !lvi.Selected;
            }
        }

        private void tsmiRemoveD_Click(object sender, EventArgs e)
        {
            for (int i = lvDownList.SelectedItems.Count - 1; i >= 0; i--)
            {
                ListViewItem lvi = lvDownList.SelectedItems[i];
                // Removing the head item drops df, as tsmiRemoveAllD_Click does, so that
                // checkDownFile starts the next item instead of finishing for it.
                if (lvi.Index == 0)
                {
                    df = null;
                }
                lvDownList.Items.Remove(lvi);
            }
        }

        private void tsmiRemoveAllD_Click(object sender, EventArgs e)
        {
            lvDownList.Items.Clear();
            // Dropping df makes checkDownFile treat the next queued item as new once the list is
            // filled again.
            df = null;
        }
        #endregion

        /// <summary>
        /// The head item's download, shared between the UI thread and the download thread. A null
        /// value means the next poll starts the head item afresh.
        /// </summary>
        DownFile df;
        int noDownLoadChangeTime;//下载字节数未变化的检查次数
        long preDownLoadBytes;//上个小节下载的字节数
    }
}
