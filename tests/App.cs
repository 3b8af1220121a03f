using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AudiobookSite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PlayInternetAudiobook.Tests
{
    /// <summary>
    /// Runs MainForm as Program does, on a UI thread of its own, against the site stand-in on
    /// 127.0.0.1:18080 with stubs/bin first on PATH; ends it on Dispose.
    /// </summary>
    public class App : IDisposable
    {
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        public static readonly string Calls;
        static readonly StringWriter output = new StringWriter();
        static readonly TextWriter console = TextWriter.Synchronized(output);
        const BindingFlags Flags = BindingFlags.Instance | BindingFlags.NonPublic;
        public MainForm Form;
        public readonly Thread Ui;

        static App()
        {
            string root = Dir;
            while (!Directory.Exists(Path.Combine(root, "stubs", "bin")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            Calls = Path.Combine(root, "stubs", "bin", "calls.log");
            Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(Calls) + ":" + Environment.GetEnvironmentVariable("PATH"));
            new SiteServer(18080).Start();
            Console.SetOut(console);
        }

        /// <param name="version">The version that the site stand-in offers.</param>
        /// <param name="whileAbout">Runs before the about box of the start is answered.</param>
        public App(bool clean = true, string version = "1.1.4.0", Action whileAbout = null)
        {
            if (clean)
            {
                File.Delete(SoftConfig.PlayDownListFilePath);
                File.Delete(SoftConfig.SearchHistoryFilePath);
                if (Directory.Exists(SoftConfig.DownPath))
                {
                    Directory.Delete(SoftConfig.DownPath, true);
                }
            }
            File.Delete(Calls);
            File.WriteAllText(Path.Combine(Dir, "version.txt"), version);
            lock (console)
            {
                output.GetStringBuilder().Clear();
            }
            Ui = new Thread(delegate() { Form = new MainForm(); Application.Run(Form); });
            Ui.SetApartmentState(ApartmentState.STA);
            Ui.IsBackground = true;
            Ui.Start();
            if (whileAbout != null)
            {
                whileAbout();
            }
            Answer("关于", "OK");
            // Waits for checkPlayState's first poll to set the player's buttons.
            Button play = Get<Button>("btnPlay");
            Assert.True(Wait(() => !play.Enabled || play.Text == "暂停"));
        }

        public void Dispose()
        {
            // An exit that runs inside a closing MessageBox's loop only ends that loop, so it is
            // posted again until the UI thread ends.
            for (int i = 0; i < 4 && Ui.IsAlive; i++)
            {
                try
                {
                    Post(delegate { CallHere("exitApplication"); });
                }
                catch (InvalidOperationException)
                {
                }
                Ui.Join(5000);
            }
        }

        public static string Output
        {
            get { lock (console) { return output.ToString(); } }
        }

        public static bool Wait(Func<bool> done, int ms = 15000)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); !done(); Thread.Sleep(100))
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The open MessageBox with this caption, or null.
        /// </summary>
        public static Form Box(string caption)
        {
            try
            {
                return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name.Contains("MessageBox") && f.Text == caption);
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        /// <summary>
        /// Waits for the box and clicks its button; returns the box's text.
        /// </summary>
        public static string Answer(string caption, string button)
        {
            Form box = null;
            Assert.True(Wait(() => (box = Box(caption)) != null), "no box " + caption);
            string text = string.Concat(box.GetType().GetFields(Flags).Select(f => f.GetValue(box) as string));
            box.Invoke(new MethodInvoker(() => box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick()));
            Wait(() => Box(caption) == null);
            return text;
        }

        public T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, Flags).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(MainForm).GetField(field, Flags).SetValue(Form, value);
        }

        public void Do(Action action)
        {
            Form.Invoke(action);
        }

        /// <summary>
        /// Runs on the UI thread without waiting, for what opens a modal box.
        /// </summary>
        public void Post(Action action)
        {
            Form.BeginInvoke(action);
        }

        public void Call(string method, params object[] args)
        {
            Do(() => CallHere(method, args));
        }

        /// <summary>
        /// Calls a method of the form on this thread, as the form's own threads do.
        /// </summary>
        public void CallHere(string method, params object[] args)
        {
            typeof(MainForm).GetMethod(method, Flags).Invoke(Form, args);
        }

        /// <summary>
        /// Clicks a button or a menu item of the form (Mono's Button.PerformClick does nothing here).
        /// </summary>
        public void Click(string name)
        {
            object control = Get<object>(name);
            Do(() => control.GetType().GetMethod("OnClick", Flags).Invoke(control, new object[] { EventArgs.Empty }));
        }

        public void Search(string keyWord)
        {
            Do(() => Get<ComboBox>("cboSearch").Text = keyWord);
            Click("btnSearch");
            Assert.True(Wait(() => !Get<Label>("lblLoading").Visible));
        }

        public string[] Results()
        {
            return Get<ListBox>("lstResult").Items.Cast<KeyValuePair<string, string>>().Select(p => p.Key).ToArray();
        }

        /// <summary>
        /// Searches 西 and parses 西游记 into the file list.
        /// </summary>
        public void Parse()
        {
            Search("西");
            Do(() => Get<ListBox>("lstResult").SelectedIndex = 0);
            Click("btnShowList");
            Assert.True(Wait(() => Rows("lvFileList").Length == 3));
        }

        public string[] Rows(string listView)
        {
            return Get<ListView>(listView).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        public int[] Selected(string listView)
        {
            return Get<ListView>(listView).Items.Cast<ListViewItem>().Where(i => i.Selected).Select(i => i.Index).ToArray();
        }

        public int[] Checked()
        {
            return Get<ListView>("lvPlayList").Items.Cast<ListViewItem>().Where(i => i.Checked).Select(i => i.Index).ToArray();
        }

        public void Select(string listView, params int[] rows)
        {
            Do(delegate
            {
                foreach (ListViewItem item in Get<ListView>(listView).Items)
                {
                    item.Selected = rows.Contains(item.Index);
                }
            });
        }

        /// <summary>
        /// Checks a three-row list's menu: select all, select none, then invert with one row selected.
        /// </summary>
        public void ChooseMenu(string listView, string all, string none, string invert, int row)
        {
            Click(all);
            Assert.Equal(new[] { 0, 1, 2 }, Selected(listView));
            Click(none);
            Assert.Empty(Selected(listView));
            Select(listView, row);
            Click(invert);
            Assert.Equal(new[] { 0, 1, 2 }.Where(i => i != row), Selected(listView));
        }

        /// <summary>
        /// Parses 西游记 and puts its three chapters into the play list.
        /// </summary>
        public void FillPlayList()
        {
            Parse();
            Select("lvFileList", 0, 1, 2);
            Click("tsmiAddPlay");
        }

        /// <summary>
        /// Double-clicks a row of the play list.
        /// </summary>
        public void Play(int row)
        {
            Select("lvPlayList", row);
            Call("lvPlayList_DoubleClick", Get<ListView>("lvPlayList"), EventArgs.Empty);
        }

        public static bool Played(string media)
        {
            return Wait(() => Output.Contains("WMP stand-in: playing http://127.0.0.1:18080/media/" + media));
        }

        /// <summary>
        /// Counts the changes to a control's Text and Visible, and its redraws, that the form's
        /// own threads make off the UI thread.
        /// </summary>
        public Func<int> ChangesOffUi(Control control)
        {
            int count = 0;
            Thread test = Thread.CurrentThread;
            EventHandler changed = delegate
            {
                if (Thread.CurrentThread != Ui && Thread.CurrentThread != test)
                {
                    Interlocked.Increment(ref count);
                }
            };
            control.TextChanged += changed;
            control.VisibleChanged += changed;
            control.Invalidated += (sender, e) => changed(sender, e);
            return () => count;
        }

        /// <summary>
        /// Ends the download thread, so that what is queued stays.
        /// </summary>
        public void StopDownloads()
        {
            Get<Thread>("checkDownFileThread").Abort();
        }
    }
}
