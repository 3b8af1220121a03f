// Stand-in for Windows Media Player (the WMPLib COM interop), which this machine does not have.
// It plays no sound: it reads the media, takes a WAV's length from its header and keeps time.
using System;
using System.IO;
using System.Net;

namespace WMPLib
{
    /// <summary>
    /// Player states, in the order of the form's state table.
    /// </summary>
    public enum WMPPlayState
    {
        wmppsUndefined, wmppsStopped, wmppsPaused, wmppsPlaying, wmppsScanForward, wmppsScanReverse,
        wmppsBuffering, wmppsWaiting, wmppsMediaEnded, wmppsTransitioning, wmppsReady, wmppsReconnecting, wmppsLast
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
    }

    public interface IWMPControls
    {
        void play();
        void pause();
        void stop();
        double currentPosition { get; set; }
        string currentPositionString { get; }
    }

    public interface IWMPMedia
    {
        double duration { get; }
        string durationString { get; }
    }

    public interface IWMPNetwork
    {
        int downloadProgress { get; }
    }

    public interface WindowsMediaPlayer
    {
        IWMPSettings settings { get; }
        string URL { get; set; }
        IWMPControls controls { get; }
    }

    /// <summary>
    /// The player: setting URL loads the media, which then plays from the next read of playState or play(),
    /// unless pause() comes first.
    /// </summary>
    public class WindowsMediaPlayerClass : WindowsMediaPlayer, IWMPSettings, IWMPControls, IWMPMedia, IWMPNetwork
    {
        private readonly object sync = new object();
        private string url = "";
        private double mediaDuration;
        private int progress;
        private WMPPlayState state = WMPPlayState.wmppsUndefined;
        private double position;
        private DateTime startTime;

        public int volume { get; set; }

        public IWMPSettings settings { get { return this; } }
        public IWMPControls controls { get { return this; } }
        public IWMPMedia currentMedia { get { return this; } }
        public IWMPNetwork network { get { return this; } }

        public string URL
        {
            get { return url; }
            set
            {
                // Unlike Windows Media Player, which opens media asynchronously, this stub reads
                // the whole file or download before the setter returns. downloadProgress then
                // jumps straight to 100, or stays 0 if the read fails.
                byte[] data = null;
                try
                {
                    data = value.StartsWith("http") ? new WebClient().DownloadData(value) : File.ReadAllBytes(value);
                }
                catch (Exception e)
                {
                    Console.WriteLine("WMP stand-in: cannot read " + value + ": " + e.Message);
                }
                lock (sync)
                {
                    url = value;
                    mediaDuration = data == null ? 0 : wavDuration(data);
                    progress = data == null ? 0 : 100;
                    position = 0;
                    state = WMPPlayState.wmppsTransitioning;
                }
            }
        }

        public WMPPlayState playState
        {
            get
            {
                lock (sync)
                {
                    // Playback starts on the first read of playState, whereas Windows Media Player
                    // with autoStart begins playing on its own.
                    if (state == WMPPlayState.wmppsTransitioning)
                    {
                        start();
                    }
                    update();
                    return state;
                }
            }
        }

        public void play()
        {
            lock (sync)
            {
                if (state == WMPPlayState.wmppsTransitioning || state == WMPPlayState.wmppsPaused || state == WMPPlayState.wmppsStopped)
                {
                    start();
                }
            }
        }

        public void pause()
        {
            lock (sync)
            {
                update();
                if (state == WMPPlayState.wmppsPlaying || state == WMPPlayState.wmppsTransitioning)
                {
                    position = now();
                    state = WMPPlayState.wmppsPaused;
                }
            }
        }

        public void stop()
        {
            lock (sync)
            {
                if (state != WMPPlayState.wmppsUndefined)
                {
                    position = 0;
                    state = WMPPlayState.wmppsStopped;
                }
            }
        }

        public double currentPosition
        {
            get
            {
                lock (sync)
                {
                    update();
                    return now();
                }
            }
            set
            {
                lock (sync)
                {
                    position = value;
                    startTime = DateTime.UtcNow;
                }
            }
        }

        public string currentPositionString { get { return format(currentPosition); } }

        public double duration { get { lock (sync) { return mediaDuration; } } }

        public string durationString { get { return format(duration); } }

        public int downloadProgress { get { lock (sync) { return progress; } } }

        /// <summary>
        /// Starts playing from the current position.
        /// </summary>
        private void start()
        {
            state = WMPPlayState.wmppsPlaying;
            startTime = DateTime.UtcNow;
            Console.WriteLine("WMP stand-in: playing " + url);
        }

        /// <summary>
        /// The position now: while playing, where it started plus the seconds since.
        /// </summary>
        private double now()
        {
            return state == WMPPlayState.wmppsPlaying ? position + (DateTime.UtcNow - startTime).TotalSeconds : position;
        }

        /// <summary>
        /// Past the media's end the player stops at 0.
        /// </summary>
        private void update()
        {
            // At the end, this stub goes straight to Stopped at position 0. It never reports
            // wmppsMediaEnded, which Windows Media Player passes through before stopping.
            if (state == WMPPlayState.wmppsPlaying && now() >= mediaDuration)
            {
                position = 0;
                state = WMPPlayState.wmppsStopped;
            }
        }

        private static string format(double seconds)
        {
            int whole = (int)seconds;
            return string.Format("{0:00}:{1:00}", whole / 60, whole % 60);
        }

        /// <summary>
        /// A RIFF WAVE's length in seconds: the data chunk's size / the byte rate; 0 for anything else.
        /// </summary>
        private static double wavDuration(byte[] data)
        {
            // Only RIFF WAVE data gets a duration here. Other formats, such as MP3, which Windows
            // Media Player can time, give 0.
            if (data.Length < 12 || System.Text.Encoding.ASCII.GetString(data, 0, 4) != "RIFF" || System.Text.Encoding.ASCII.GetString(data, 8, 4) != "WAVE")
            {
                return 0;
            }
            int byteRate = 0;
            for (int offset = 12; offset + 8 <= data.Length; )
            {
                string id = System.Text.Encoding.ASCII.GetString(data, offset, 4);
                long size = BitConverter.ToUInt32(data, offset + 4);
                if (id == "fmt " && offset + 16 <= data.Length)
                {
                    byteRate = BitConverter.ToInt32(data, offset + 16);
                }
                else if (id == "data")
                {
                    return byteRate > 0 ? (double)size / byteRate : 0;
                }
                offset += (int)(8 + size + (size & 1));
            }
            return 0;
        }
    }
}
