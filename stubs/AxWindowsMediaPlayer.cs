/*
 * A plain stand-in for Windows Media Player's ActiveX control (AxWMPLib), a host program that is
 * not rebuilt here. It plays and decodes nothing: it keeps what it is given, tells on standard
 * output what it was asked to play and to close, and raises ClickEvent for a click and
 * KeyDownEvent for a key pressed on it, as the real control does.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public string URL { get; set; }
        public bool windowlessVideo { get; set; }
        public string uiMode { get; set; }
        public AxHost.State OcxState { get; set; }
        public WMPSettings settings { get; } = new WMPSettings();
        public WMPControls Ctlcontrols { get; }

        public event _WMPOCXEvents_ClickEventHandler ClickEvent;
        public event _WMPOCXEvents_KeyDownEventHandler KeyDownEvent;

        public AxWindowsMediaPlayer()
        {
            Ctlcontrols = new WMPControls(this);
        }

        public void BeginInit() { }
        public void EndInit() { }

        public void close()
        {
            Console.WriteLine("close " + URL);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ClickEvent?.Invoke(this, new _WMPOCXEvents_ClickEvent());
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            KeyDownEvent?.Invoke(this, new _WMPOCXEvents_KeyDownEvent((short)e.KeyValue));
        }
    }

    public class WMPSettings
    {
        internal readonly Dictionary<string, bool> modes = new Dictionary<string, bool>();
        public bool mute { get; set; }
        public void setMode(string bstrMode, bool varfMode) { modes[bstrMode] = varfMode; }
    }

    public class WMPControls
    {
        private readonly AxWindowsMediaPlayer player;
        public WMPControls(AxWindowsMediaPlayer player) { this.player = player; }

        public void play()
        {
            Console.WriteLine("play " + player.URL + " mute=" + player.settings.mute
                + string.Concat(player.settings.modes.Select(mode => " " + mode.Key + "=" + mode.Value)));
        }
    }

    public class _WMPOCXEvents_ClickEvent { }

    public class _WMPOCXEvents_KeyDownEvent
    {
        public short nKeyCode;
        public _WMPOCXEvents_KeyDownEvent(short nKeyCode) { this.nKeyCode = nKeyCode; }
    }

    public delegate void _WMPOCXEvents_ClickEventHandler(object sender, _WMPOCXEvents_ClickEvent e);
    public delegate void _WMPOCXEvents_KeyDownEventHandler(object sender, _WMPOCXEvents_KeyDownEvent e);
}
