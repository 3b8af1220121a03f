// Stand-in for the Windows Media Player ActiveX control (AxInterop.WMPLib): a hidden control
// around one WindowsMediaPlayerClass, with the members that the form calls.
using System.ComponentModel;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly WindowsMediaPlayerClass player = new WindowsMediaPlayerClass();

        /// <summary>
        /// Kept from the designer and not used.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public string URL
        {
            get { return player.URL; }
            set { player.URL = value; }
        }

        public IWMPSettings settings { get { return player.settings; } }
        public WMPPlayState playState { get { return player.playState; } }
        public IWMPControls Ctlcontrols { get { return player.controls; } }
        public IWMPMedia currentMedia { get { return player.currentMedia; } }
        public IWMPNetwork network { get { return player.network; } }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
