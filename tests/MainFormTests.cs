using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PlayInternetAudiobook.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTitleAboutBoxAndSites()
        {
            using (App app = new App())
            {
                Assert.Equal("播放网络有声小说 v1.1.4.0 | 邮箱: author@player.example | 微博: http://microblog.example/author", app.Form.Text);
                // Exactly the two configured sites are offered, in configuration order.
                Assert.Equal(new object[] { "示例听书网", "示例评书网" }, app.Get<ComboBox>("cboStation").Items.Cast<object>());
            }
        }

        [Fact]
        public void AboutShowsAboutText()
        {
            using (App app = new App())
            {
                app.Post(() => app.Get<ToolStripSplitButton>("tssBtnAbout").PerformButtonClick());
                Assert.Contains("【版    本】1.1.4.0", App.Answer("关于", "OK"));
            }
        }

        [Fact]
        public void SiteChoiceSetsIndexAndBlanksLists()
        {
            using (App app = new App())
            {
                // Adds a row first so the later empty check shows that choosing a site clears the
                // chapter list, not that it was empty all along.
                app.Do(() => app.Get<ListView>("lvFileList").Items.Add("x"));
                app.Do(() => app.Get<ComboBox>("cboStation").SelectedIndex = 1);
                // The site choice is passed to Url2Html.Index, so later searches and page parsing
                // use the second site.
                Assert.Equal(1, Url2Html.Index);
                // Results are reset to a single blank entry rather than emptied.
                Assert.Equal(new[] { " " }, app.Results());
                Assert.Empty(app.Rows("lvFileList"));
            }
        }

        [Fact]
        public void SearchListsBooksAndKeepsHistory()
        {
            using (App app = new App())
            {
                ComboBox history = app.Get<ComboBox>("cboSearch");
                app.Search("西");
                Assert.Equal(new[] { "西游记", "西厢记" }, app.Results());
                // Repeating the same keyword must not add a second history entry.
                app.Search("西");
                Assert.Single(history.Items);
                // Ten more keywords push the first one out: history keeps ten entries, newest
                // last, so "西" is dropped and 无1 to 无10 remain in order.
                for (int i = 1; i <= 10; i++)
                {
                    app.Search("无" + i);
                }
                Assert.Equal(Enumerable.Range(1, 10).Select(i => "无" + i), history.Items.Cast<string>());
                // Searches that find nothing leave the earlier results on screen.
                Assert.Equal(new[] { "西游记", "西厢记" }, app.Results());

                // An empty keyword must warn, leave the ten history entries untouched and hide the
                // loading label again.
                app.Do(() => history.Text = "");
                app.Post(() => app.Click("btnSearch"));
                Assert.Contains("关键字不能为空！", App.Answer("", "OK"));
                Assert.Equal(10, history.Items.Count);
                Assert.False(app.Get<Label>("lblLoading").Visible);
            }
        }

        [Fact]
        public void ClearHistoryEmptiesBoxAndFile()
        {
            using (App app = new App())
            {
                app.Search("西");
                app.Click("tsmiClear");
                Assert.Empty(app.Get<ComboBox>("cboSearch").Items);
                // After clearing, the history file holds only a four-byte zero count, the same
                // layout History reads below.
                Assert.Equal(new byte[4], File.ReadAllBytes(SoftConfig.SearchHistoryFilePath));
            }
        }

        [Fact]
        public void ParseListsChapters()
        {
            using (App app = new App())
            {
                // The counter is read after parsing, and the test requires it to stay 0.
                Func<int> offUi = app.ChangesOffUi(app.Get<Label>("lblLoading"));
                app.Parse();
                Assert.Equal(0, offUi());
                Assert.Equal(new[] { "西游记-第1集", "西游记-第2集", "西游记-第3集" }, app.Rows("lvFileList"));
                // A chapter's Tag joins the play address, the download address and the book name
                // with "|"; row 1 carries chapter 2's addresses.
                Assert.Equal("http://127.0.0.1:18080/s1/play/1/2|http://127.0.0.1:18080/s1/down/1/2|西游记", app.Get<ListView>("lvFileList").Items[1].Tag);
            }
        }

        [Fact]
        public void FileListMenuSelects()
        {
            using (App app = new App())
            {
                app.Parse();
                app.ChooseMenu("lvFileList", "tsmiAllTrue", "tsmiAllFalse", "tsmiReversion", 1);
            }
        }

        [Fact]
        public void AddToPlayAndDownloadLists()
        {
            using (App app = new App())
            {
                // Downloads are held so that queued rows stay in the download list long enough to
                // be checked.
                app.StopDownloads();
                app.FillPlayList();
                // The play list receives every chapter row in the same order as the file list.
                Assert.Equal(app.Rows("lvFileList"), app.Rows("lvPlayList"));
                // A play-list Tag holds only the play address, unlike the three-part file-list
                // Tag.
                Assert.Equal("http://127.0.0.1:18080/s1/play/1/1", app.Get<ListView>("lvPlayList").Items[0].Tag);

                app.Select("lvFileList", 1);
                app.Click("tsmiAddDown");
                // Chapter 2 is already queued, so selecting chapters 1 and 2 adds only chapter 1,
                // giving the order 2, 1.
                app.Select("lvFileList", 0, 1);
                app.Click("tsmiAddDown");
                Assert.Equal(new[] { "西游记-第2集", "西游记-第1集" }, app.Rows("lvDownList"));
                ListViewItem item = app.Get<ListView>("lvDownList").Items[1];
                Assert.Equal("http://127.0.0.1:18080/s1/down/1/1|西游记", item.Tag);
                // A new download row starts with the title, an unknown size, 0% and an unknown
                // amount received.
                Assert.Equal(new[] { "西游记-第1集", "未知", "0%", "未知" }, item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            }
        }

        [Fact]
        public void DoubleClickPlaysChapter()
        {
            using (App app = new App())
            {
                Func<int> offUi = app.ChangesOffUi(app.Get<Label>("lblState"));
                app.FillPlayList();
                app.Play(0);
                // Playing row 0 marks only that row as checked and gives it the blue highlight.
                Assert.Equal(new[] { 0 }, app.Checked());
                Assert.Equal(Color.FromArgb(0, 128, 255), app.Get<ListView>("lvPlayList").Items[0].BackColor);
                Assert.True(App.Played("1/1.wav"));
                Assert.True(App.Wait(() => app.Get<Label>("lblState").Text == "状态：播放"));
                Assert.Equal("当前播放：西游记 第1集", app.Get<Label>("lblPlayNow").Text);
                // The first chapter is six seconds long, which also sets the progress bar maximum
                // in SeekAndVolume.
                Assert.Equal("00:06", app.Get<Label>("lblPositionAll").Text);
                // Another chapter chosen while one plays is played, not paused.
                app.Play(1);
                Assert.True(App.Played("1/2.wav"));
                Assert.True(App.Wait(() => app.Get<Label>("lblState").Text == "状态：播放"));
                // The label's counter must still be zero after both chapters have started.
                Assert.Equal(0, offUi());
            }
        }

        [Fact]
        public void ControlsFollowPlayState()
        {
            using (App app = new App())
            {
                app.FillPlayList();
                Label state = app.Get<Label>("lblState");
                Button pre = app.Get<Button>("btnPre"), next = app.Get<Button>("btnNext");
                app.Play(0);
                // At the first chapter "previous" is disabled and "next" is enabled.
                Assert.True(App.Wait(() => state.Text == "状态：播放" && next.Enabled && !pre.Enabled));
                app.Click("btnPlay");
                // Clicking play while playing pauses, and the button then reads 播放 again.
                Assert.True(App.Wait(() => state.Text == "状态：暂停" && app.Get<Button>("btnPlay").Text == "播放"));
                app.Click("tsmiPlay");
                Assert.True(App.Wait(() => state.Text == "状态：播放"));
                app.Click("btnStop");
                // Stopping disables the stop button.
                Assert.True(App.Wait(() => state.Text == "状态：停止" && !app.Get<Button>("btnStop").Enabled));

                app.Click("btnNext");
                Assert.True(App.Played("1/2.wav"));
                // Moving from chapter 1 to chapter 2 enables both neighbours.
                Assert.True(App.Wait(() => pre.Enabled && next.Enabled && app.Get<ToolStripMenuItem>("tsmiNext").Enabled));
                app.Click("tsmiNext");
                Assert.True(App.Played("1/3.wav"));
                // At the last of three chapters "next" is disabled on the button and in the menu.
                Assert.True(App.Wait(() => pre.Enabled && !next.Enabled && !app.Get<ToolStripMenuItem>("tsmiNext").Enabled));
                Assert.Equal(new[] { 2 }, app.Checked());
                app.Click("tsmiStop");
                Assert.True(App.Wait(() => state.Text == "状态：停止"));
                app.Click("btnPre");
                // "Previous" from a stopped state both moves the check to row 1 and starts
                // playback.
                Assert.True(App.Wait(() => app.Checked().SequenceEqual(new[] { 1 }) && state.Text == "状态：播放"));
                app.Click("tsmiPre");
                Assert.True(App.Wait(() => app.Checked().SequenceEqual(new[] { 0 }) && !pre.Enabled));
            }
        }

        [Fact]
        public void SeekAndVolume()
        {
            using (App app = new App())
            {
                app.FillPlayList();
                app.Play(0);
                // The progress bar's maximum is taken from the six-second length.
                Assert.True(App.Wait(() => app.Get<TrackBar>("tbProgress").Maximum == 6));
                app.Do(() => app.Get<TrackBar>("tbProgress").Value = 4);
                // Setting Value does not raise Scroll, so the handler is called directly to make
                // the player seek.
                app.Call("tbProgress_Scroll", null, EventArgs.Empty);
                AxWMPLib.AxWindowsMediaPlayer wmp = app.Get<AxWMPLib.AxWindowsMediaPlayer>("wmp");
                // The range 4 to 5 allows for playback moving on before the position is read.
                Assert.InRange(wmp.Ctlcontrols.currentPosition, 4, 5);
                app.Do(() => app.Get<TrackBar>("tbVolume").Value = 30);
                Assert.True(App.Wait(() => wmp.settings.volume == 30));
            }
        }

        [Fact]
        public void ChapterEndPlaysNextAndLastStops()
        {
            using (App app = new App())
            {
                app.FillPlayList();
                app.Play(1);
                Assert.True(App.Played("1/2.wav"));
                // Jumping to second 4 of chapter 2 lets it end, and the following chapter starts.
                app.Get<AxWMPLib.AxWindowsMediaPlayer>("wmp").Ctlcontrols.currentPosition = 4;
                Assert.True(App.Played("1/3.wav"));
                Assert.Equal(new[] { 2 }, app.Checked());
                // When the last chapter ends, nothing follows: playback stops and no row stays
                // checked.
                app.Get<AxWMPLib.AxWindowsMediaPlayer>("wmp").Ctlcontrols.currentPosition = 3.5;
                Assert.True(App.Wait(() => app.Get<Label>("lblState").Text == "状态：停止"));
                Assert.Empty(app.Checked());
            }
        }

        [Fact]
        public void PlayListMenuSelectsAndRemoves()
        {
            using (App app = new App())
            {
                app.FillPlayList();
                // Passing 0 leaves only the first row selected, so removing the selection keeps
                // chapter 1.
                app.ChooseMenu("lvPlayList", "tsmiChooseAll", "tsmiChooseZero", "tsmiChooseBack", 0);
                app.Click("tsmiRemove");
                Assert.Equal(new[] { "西游记-第1集" }, app.Rows("lvPlayList"));
                app.Click("tsmiRemoveAll");
                Assert.Empty(app.Rows("lvPlayList"));
            }
        }

        [Fact]
        public void DownloadQueueDownloadsTagsAndRestartsStalls()
        {
            // Filled in once the App exists, from the main server's chapter 1 audio, so the slow
            // server sends the same bytes.
            byte[] wav = null;
            // The listener thread increments these counters, and the test reads them afterwards to
            // count restarts.
            int requests = 0, pauses = 0;
            // Stays unset during the test, so a stalled response is held open until the 20-second
            // timeout or until finally sets it.
            ManualResetEvent stall = new ManualResetEvent(false);
            HttpListener slow = new HttpListener();
            slow.Prefixes.Add("http://127.0.0.1:18081/");
            slow.Start();
            new Thread(delegate()
            {
                // Answer returns null once the listener is stopped, which ends this loop and the
                // background thread.
                for (HttpListenerContext c; (c = Answer(slow)) != null; )
                {
                    // /down.wav first stalls after 2 KB; /pause.wav comes in quarters, 1.2 s apart.
                    string path = c.Request.Url.AbsolutePath;
                    // Any path without .wav is a page whose only link points to the same path with
                    // .wav added, for example /down to /down.wav.
                    bool page = !path.EndsWith(".wav"), pause = path == "/pause.wav";
                    pauses += pause ? 1 : 0;
                    byte[] body = page ? System.Text.Encoding.UTF8.GetBytes("<a href=\"" + path + ".wav\">下载</a>") : wav;
                    // A page is sent whole, /pause.wav sends a quarter first, and /down.wav sends
                    // 2048 bytes on its first request and the whole body on any later one.
                    int first = pause ? body.Length / 4 : page || ++requests > 1 ? body.Length : 2048;
                    // The full length is declared even when fewer bytes follow, so the client
                    // waits for the rest.
                    c.Response.ContentLength64 = body.Length;
                    c.Response.OutputStream.Write(body, 0, first);
                    c.Response.OutputStream.Flush();
                    ThreadPool.QueueUserWorkItem(delegate
                    {
                        // Sends the remaining quarters. For a 1001-byte body, first is 250, and
                        // Math.Min lets a fifth write carry the last byte.
                        for (int sent = first; pause && sent < body.Length; sent += first)
                        {
                            Thread.Sleep(1200);
                            c.Response.OutputStream.Write(body, sent, Math.Min(first, body.Length - sent));
                        }
                        // Only a cut-short /down.wav response is held, for up to 20 seconds;
                        // complete and paused responses are aborted at once after sending.
                        stall.WaitOne(first < body.Length && !pause ? 20000 : 0);
                        c.Response.Abort();
                    });
                }
            }) { IsBackground = true }.Start();
            // A two-second limit lets the stalled first request be restarted quickly, while each
            // 1.2-second pause stays under it.
            SoftConfig.DownLoadOverTime = 2;
            try
            {
                using (App app = new App())
                {
                    wav = new WebClient().DownloadData("http://127.0.0.1:18080/media/1/1.wav");
                    Func<int> offUi = app.ChangesOffUi(app.Get<ListView>("lvDownList"));
                    app.Parse();
                    app.Select("lvFileList", 0, 1);
                    app.Click("tsmiAddDown");
                    // Both chapters finish and leave the queue.
                    Assert.True(App.Wait(() => app.Rows("lvDownList").Length == 0));
                    string file = Path.Combine(SoftConfig.DownPath, "西游记", "西游记-第1集.wav");
                    // The saved file is tagged with the chapter name as its title.
                    Assert.Equal("西游记-第1集", TagLib.File.Create(file).Tag.Title);
                    Assert.True(File.Exists(Path.Combine(SoftConfig.DownPath, "西游记", "西游记-第2集.wav")));

                    app.Do(() => app.Get<ListView>("lvDownList").Items.Add(new ListViewItem(new[] { "慢", "未知", "0%", "未知" }) { Tag = "http://127.0.0.1:18081/down|慢书" }));
                    ListViewItem item = app.Get<ListView>("lvDownList").Items[0];
                    // After the 2048-byte chunk, the row shows the full size in KB, 2 KB received
                    // and 2048*100/length percent. A 10240-byte file would show 10 KB and 20%.
                    Assert.True(App.Wait(() => item.SubItems[1].Text == wav.Length / 1024 + " KB" && item.SubItems[3].Text == "2 KB" && item.SubItems[2].Text == 2048 * 100 / wav.Length + "%"));
                    Assert.True(App.Wait(() => app.Rows("lvDownList").Length == 0));
                    // Two requests mean the stalled download was started again exactly once and
                    // then completed.
                    Assert.Equal(2, requests);
                    // A download is saved under DownPath, in a folder named after the book part of
                    // the Tag.
                    Assert.Equal(wav.Length, new FileInfo(Path.Combine(SoftConfig.DownPath, "慢书", "慢.wav")).Length);

                    // Brief pauses that add up past the limit do not restart a download that moves.
                    app.Do(() => app.Get<ListView>("lvDownList").Items.Add(new ListViewItem(new[] { "停", "未知", "0%", "未知" }) { Tag = "http://127.0.0.1:18081/pause|慢书" }));
                    Assert.True(App.Wait(() => app.Rows("lvDownList").Length == 0));
                    // The pauses total about 3.6 s, more than the limit, yet each lasts only 1.2
                    // s, so the download is not restarted and one request suffices.
                    Assert.Equal(1, pauses);
                    Assert.Equal(0, offUi());
                }
            }
            finally
            {
                // Restores the shared timeout and releases any held responses before stopping the
                // listener.
                SoftConfig.DownLoadOverTime = 20;
                stall.Set();
                slow.Stop();
            }
        }

        [Fact]
        public void ChimePlaysOnlyWhenTicked()
        {
            using (App app = new App())
            {
                string chime = "WMP stand-in: playing " + SoftConfig.DownLoadCompleteFilePath;
                app.Parse();
                app.Select("lvFileList", 0);
                app.Click("tsmiAddDown");
                // With the box ticked, a finished download plays the completion sound.
                Assert.True(App.Wait(() => App.Output.Contains(chime)));
                app.Do(() => app.Get<CheckBox>("chkPlayWmv").Checked = false);
                app.Select("lvFileList", 1);
                app.Click("tsmiAddDown");
                Assert.True(App.Wait(() => app.Rows("lvDownList").Length == 0));
                // Allows time for any second sound to be logged before the lines are counted.
                Thread.Sleep(600);
                // Only the first download, finished while the box was ticked, produced the sound.
                Assert.Equal(1, App.Output.Split('\n').Count(l => l.Contains(chime)));
            }
        }

        [Fact]
        public void ShutDownWhenQueueEmptySavesLists()
        {
            using (App app = new App())
            {
                app.FillPlayList();
                app.Do(() => app.Get<CheckBox>("chkShutDown").Checked = true);
                // The download queue is already empty, so ticking the box runs the shutdown
                // command at once.
                Assert.True(App.Wait(() => File.Exists(App.Calls) && File.ReadAllText(App.Calls).Contains("shutdown -s -t 0\n")));
                app.Do(() => app.Get<CheckBox>("chkShutDown").Checked = false);
                using (BinaryReader br = new BinaryReader(File.OpenRead(SoftConfig.PlayDownListFilePath)))
                {
                    // The saved lists start with a count, here the three play-list rows, followed
                    // by each title.
                    Assert.Equal(3, br.ReadInt32());
                    Assert.Equal("西游记-第1集", br.ReadString());
                }
            }
        }

        [Fact]
        public void DownloadListMenuSelectsAndRemoves()
        {
            using (App app = new App())
            {
                app.StopDownloads();
                app.Parse();
                app.Click("tsmiAllTrue");
                app.Click("tsmiAddDown");
                // Passing 2 leaves only the head row selected, so its removal drops the current
                // download below.
                app.ChooseMenu("lvDownList", "tsmiChooseAllD", "tsmiChooseZeroD", "tsmiChooseBackD", 2);
                // The selection holds the head item, whose download is then dropped.
                app.Set("df", new DownFile("", SoftConfig.DownPath, "x"));
                app.Click("tsmiRemoveD");
                Assert.Equal(new[] { "西游记-第3集" }, app.Rows("lvDownList"));
                Assert.Null(app.Get<DownFile>("df"));
                app.Set("df", new DownFile("", SoftConfig.DownPath, "x"));
                // Removing all rows must also discard the running download.
                app.Click("tsmiRemoveAllD");
                Assert.Empty(app.Rows("lvDownList"));
                Assert.Null(app.Get<DownFile>("df"));
            }
        }

        [Fact]
        public void TrayHidesAndRestoresForm()
        {
            using (App app = new App())
            {
                NotifyIcon icon = app.Get<NotifyIcon>("notifyIcon");
                foreach (string restore in new[] { "notifyIcon_DoubleClick", "tsmiShow" })
                {
                    // Xvfb has no window manager to minimize the window, and Mono then reads the state
                    // back from X as Normal: its cached state is set as a manager's answer would, and
                    // then dropped.
                    // Mono may raise SizeChanged itself; the handler is called only while the form
                    // is shown (hiding it twice makes its Show never return).
                    app.Do(delegate
                    {
                        // Minimizing should hide the form and show the tray icon.
                        app.Form.WindowState = FormWindowState.Minimized;
                        object hwnd = typeof(Form).Assembly.GetType("System.Windows.Forms.Hwnd").GetMethod("ObjectFromHandle").Invoke(null, new object[] { app.Form.Handle });
                        FieldInfo state = hwnd.GetType().GetField("cached_window_state", BindingFlags.Instance | BindingFlags.NonPublic);
                        state.SetValue(hwnd, FormWindowState.Minimized);
                        if (app.Form.Visible)
                        {
                            app.CallHere("MainForm_SizeChanged", null, EventArgs.Empty);
                        }
                        // Setting -1 discards the cached state, so later reads of WindowState come
                        // from the window again.
                        state.SetValue(hwnd, (FormWindowState)(-1));
                    });
                    // Checked after the handler has run: the form is hidden and only the tray icon
                    // shows.
                    Assert.False(app.Form.Visible);
                    Assert.True(icon.Visible);
                    if (restore == "tsmiShow")
                    {
                        // The menu item is clicked, while the double-click handler is called
                        // directly.
                        app.Click(restore);
                    }
                    else
                    {
                        app.Call(restore, null, EventArgs.Empty);
                    }
                    Assert.True(App.Wait(() => app.Form.Visible, 3000));
                    Assert.False(icon.Visible);
                    // Restoring returns the window to its normal state and hides the tray icon.
                    Assert.Equal(FormWindowState.Normal, app.Form.WindowState);
                }
            }
        }

        [Fact]
        public void ShowButtonSwitchesPanes()
        {
            using (App app = new App())
            {
                // Mono may drop a resize made right after the window first shows.
                Thread.Sleep(1000);
                app.Click("btnShow");
                // The button switches the form between a narrow width of 410 and a full width of
                // 835.
                Assert.True(App.Wait(() => app.Form.Width == 410), "width " + app.Form.Width);
                app.Click("btnShow");
                Assert.True(App.Wait(() => app.Form.Width == 835), "width " + app.Form.Width);
            }
        }

        [Fact]
        public void ExitAsksAndSaves()
        {
            // Closing the form and choosing the exit menu item must behave the same way.
            foreach (Action<App> exit in new Action<App>[] { a => a.Post(a.Form.Close), a => a.Post(() => a.Get<ToolStripMenuItem>("tsmiExit").PerformClick()) })
            {
                using (App app = new App())
                {
                    app.Search("西");
                    exit(app);
                    // Answering No cancels the close, and the UI thread is still running after a
                    // second.
                    App.Answer("提示", "No");
                    Thread.Sleep(1000);
                    Assert.True(app.Ui.IsAlive);
                    exit(app);
                    App.Answer("提示", "Yes");
                    Assert.True(app.Ui.Join(10000));
                    // Exit saves the play and download lists even though both are empty.
                    Assert.Equal(16, new FileInfo(SoftConfig.PlayDownListFilePath).Length);
                    // The one keyword searched is saved as history.
                    Assert.Equal(new[] { "西" }, History());
                }
            }
        }

        [Fact]
        public void RestartRestoresListsHistoryAndLastChapter()
        {
            using (App app = new App())
            {
                app.StopDownloads();
                app.FillPlayList();
                app.Select("lvFileList", 2);
                app.Click("tsmiAddPlay");
                // Chapter 3 is queued while downloads are held, so it is still waiting when this
                // App closes.
                app.Click("tsmiAddDown");
                app.Play(1);
                Assert.True(App.Played("1/2.wav"));
            }
            using (App app = new App(false))
            {
                // Opening again restores the play list, the search history and the chapter that
                // was playing.
                Assert.Equal(new[] { "西游记-第1集", "西游记-第2集", "西游记-第3集" }, app.Rows("lvPlayList"));
                Assert.Equal(new[] { "西" }, app.Get<ComboBox>("cboSearch").Items.Cast<string>());
                Assert.True(App.Played("1/2.wav"));
                Assert.Equal(new[] { 1 }, app.Checked());
                // The held chapter 3 download resumes after the restart and finishes.
                Assert.True(App.Wait(() => app.Rows("lvDownList").Length == 0));
                Assert.True(File.Exists(Path.Combine(SoftConfig.DownPath, "西游记", "西游记-第3集.wav")));
            }
        }

        [Fact]
        public void UpdateCheckAsksOnlyForAnotherVersion()
        {
            // At start the prompt opens while MainForm_Load still shows the about box.
            using (App app = new App(true, "1.1.5.0", delegate
            {
                Form box = null, about = null;
                // Both the update prompt and the about box must be open at the same time.
                Assert.True(App.Wait(() => (box = App.Box("提示")) != null && (about = App.Box("关于")) != null));
                // Shown on the UI thread, the box needs no Invoke there.
                Assert.False((bool)about.EndInvoke(about.BeginInvoke(new Func<bool>(() => box.InvokeRequired))));
                // Answering Yes opens the download page, which shows up in the recorded commands
                // below.
                Assert.Equal("检测到有最新版本，是否下载？", App.Answer("提示", "Yes"));
            }))
            {
                Assert.True(App.Wait(() => File.Exists(App.Calls) && File.ReadAllText(App.Calls) == "iexplore.exe http://127.0.0.1:18080/download.html\n"));

                // With the served version equal to the running version, no prompt appears.
                File.WriteAllText(Path.Combine(App.Dir, "version.txt"), "1.1.4.0");
                Thread check = new Thread(() => app.CallHere("checkApplicationUpdate"));
                check.Start();
                Assert.True(check.Join(5000));
                string versionPath = SoftConfig.ApplicationUpdateVersionPath;
                // An address that refuses connections must let the check return within five
                // seconds, without showing a prompt.
                SoftConfig.ApplicationUpdateVersionPath = "http://127.0.0.1:1/version.txt";
                check = new Thread(() => app.CallHere("checkApplicationUpdate"));
                check.Start();
                Assert.True(check.Join(5000));
                // Restored before the assertion so a failure cannot leave the shared setting
                // changed.
                SoftConfig.ApplicationUpdateVersionPath = versionPath;
                Assert.Null(App.Box("提示"));
            }
        }

        [Fact]
        public void SiteAddedToConfigIsListedUntilFirstGap()
        {
            string ini = Path.Combine(App.Dir, "confing.ini");
            string text = File.ReadAllText(ini);
            // Adds a complete Tsw2 site and a Tsw4 section. With no Tsw3 section, listing stops
            // before Tsw4.
            File.AppendAllText(ini, "\n[Tsw2]\nName=新站\nSearchUrl=http://127.0.0.1:18080/s2/search?key={0}\nSearchRegex=<a href=\"(?<value>[^\"]*)\">(?<key>[^<]*)</a>\n[Tsw4]\nName=断开\n");
            try
            {
                using (App app = new App())
                {
                    Assert.Equal(new object[] { "示例听书网", "示例评书网", "新站" }, app.Get<ComboBox>("cboStation").Items.Cast<object>());
                    app.Do(() => app.Get<ComboBox>("cboStation").SelectedIndex = 2);
                    app.Search("水");
                    // The new site's search address and link pattern are used once it is chosen.
                    Assert.Equal(new[] { "水浒传" }, app.Results());
                }
            }
            finally
            {
                // Puts the original configuration back so later tests see only the two sites.
                File.WriteAllText(ini, text);
            }
        }

        [Fact]
        public void FailingPagesGiveEmptyResults()
        {
            Url2Html.Index = 0;
            string title = Url2Html.Title;
            // An unknown book, an unusable address, a refused connection and a missing download
            // page each give an empty result instead of throwing.
            Assert.Empty(Url2Html.GetPlayList("http://127.0.0.1:18080/s1/book/99"));
            Assert.Empty(Url2Html.GetDownList("no address"));
            Assert.Equal("", Url2Html.GetPlayInfo("http://127.0.0.1:1/play"));
            // A failed play-info request leaves the current title as it was.
            Assert.Equal(title, Url2Html.Title);
            Assert.Equal("", Url2Html.GetDownInfo("http://127.0.0.1:18080/s1/down/1/9"));
        }

        /// <summary>
        /// Turns the exception thrown by a stopped listener into null, which ends the serving loop.
        /// </summary>
        static HttpListenerContext Answer(HttpListener listener)
        {
            try
            {
                return listener.GetContext();
            }
            catch (HttpListenerException)
            {
                return null;
            }
        }

        static string[] History()
        {
            using (BinaryReader br = new BinaryReader(File.OpenRead(SoftConfig.SearchHistoryFilePath)))
            {
                // The history file holds an Int32 count followed by that many strings.
                return Enumerable.Range(0, br.ReadInt32()).Select(i => br.ReadString()).ToArray();
            }
        }
    }
}
