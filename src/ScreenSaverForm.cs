/*
 * Shows a borderless, black, top-most window that spans the monitors and plays a playlist from the
 * Windows directory in an embedded Windows Media Player control. Load sizes the window, hides the
 * pointer, sets up the player from OptionsForm and starts playback. Mouse, click and key events on
 * both the form and the player lead to CloseScreenSaver, which shuts down the player and the form
 * and then ends the process.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxWMPLib;

namespace SyroVel
{
    public class ScreenSaverForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Created and wired to the click and key handlers in InitializeComponent. Load configures
        /// it, and CloseScreenSaver closes and disposes it.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer wmplayer;
        private System.ComponentModel.IContainer components = null;
        // Where the pointer stood when the screensaver started.
        private Point startPosition = Cursor.Position;
        private string xmlfilepath = System.Environment.GetEnvironmentVariable("windir").ToString() + @"\SyroVelOptions.xml";
	    private string playlistpath = System.Environment.GetEnvironmentVariable("windir").ToString() + @"\SyroVel.wpl";

        public ScreenSaverForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void ScreenSaverForm_Load(object sender, System.EventArgs e)
        {
            //
            // Span the screen(s)
            //

            // The form spans the rectangle around all screens, which starts left of or above the
            // primary screen where a screen stands there. For example, screens of 1920x1080 and
            // 1280x1024 side by side give a form of 3200x1080.
            int count = Screen.AllScreens.GetUpperBound(0) + 1;
            int lower = Screen.AllScreens.GetLowerBound(0);
            System.Drawing.Rectangle span = Screen.PrimaryScreen.Bounds;

            for (int i = lower; i < count; i++)
            {
                span = System.Drawing.Rectangle.Union(span, Screen.AllScreens[i].Bounds);
            }
            Bounds = span;

            //
            // Hide the cursor and place form on top
            //

            Cursor.Hide();
            TopMost = true;

            //
            // Set up WM Player
            //

            wmplayer.URL = playlistpath;
            wmplayer.windowlessVideo = true;
            wmplayer.uiMode = "none";
            wmplayer.settings.mute = OptionsForm.GetMuteStatus();
            // The player covers only the primary screen. The rest of the form shows its black
            // background.
            wmplayer.Bounds = new System.Drawing.Rectangle(Screen.PrimaryScreen.Bounds.X - span.X, Screen.PrimaryScreen.Bounds.Y - span.Y, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);
            wmplayer.Height = Screen.PrimaryScreen.Bounds.Height;
            wmplayer.Width = Screen.PrimaryScreen.Bounds.Width;
            // With loop on, the playlist restarts after its last item instead of stopping.
            wmplayer.settings.setMode("loop", true);
            wmplayer.settings.setMode("shuffle", OptionsForm.GetRandomStatus());
            wmplayer.Ctlcontrols.play();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This runs for every exit path, so any change to shutdown belongs here.
        /// </summary>
        private void CloseScreenSaver()
        {
            wmplayer.close();
            wmplayer.Dispose();
            Close();
            Dispose();

            System.Windows.Forms.Application.Exit();
            // Environment.Exit ends the whole process at once with exit code -1.
            System.Environment.Exit(-1);
        }

        /// <summary>
        /// Wired to both MouseDown and MouseMove, so any pointer motion over the form ends the
        /// screensaver. A move report where the pointer still stands within three pixels of its start,
        /// as the first report or a jitter gives, is no motion.
        /// </summary>
        private void OnMouseEvent(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Point pointer = PointToScreen(e.Location);
            if (e.Button == MouseButtons.None && Math.Abs(pointer.X - startPosition.X) <= 3 && Math.Abs(pointer.Y - startPosition.Y) <= 3)
                return;
            CloseScreenSaver();
        }

        private void ScreenSaverForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            CloseScreenSaver();
        }

        private void ScreenSaverForm_Click(object sender, System.EventArgs e)
        {
            CloseScreenSaver();
        }

        private void wmplayer_ClickEvent(object sender, AxWMPLib._WMPOCXEvents_ClickEvent e)
        {
            CloseScreenSaver();
        }

        /// <summary>
        /// This key filter applies only to keys the player receives. The form's own KeyDown handler
        /// closes on every key.
        /// </summary>
        private void wmplayer_KeyDownEvent(object sender, AxWMPLib._WMPOCXEvents_KeyDownEvent e)
        {
            //F8, F9 and F10 are exempt from this
            if ((e.nKeyCode != (int)Keys.F8) && (e.nKeyCode != (int)Keys.F9) && (e.nKeyCode != (int)Keys.F10))
            {
                CloseScreenSaver();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScreenSaverForm));
            this.wmplayer = new AxWMPLib.AxWindowsMediaPlayer();
            ((System.ComponentModel.ISupportInitialize)(this.wmplayer)).BeginInit();
            this.SuspendLayout();
            // 
            // wmplayer
            // 
            this.wmplayer.Enabled = true;
            this.wmplayer.Location = new System.Drawing.Point(16, 16);
            this.wmplayer.Name = "wmplayer";
            this.wmplayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("wmplayer.OcxState")));
            this.wmplayer.Size = new System.Drawing.Size(264, 248);
            this.wmplayer.TabIndex = 0;
            this.wmplayer.ClickEvent += new AxWMPLib._WMPOCXEvents_ClickEventHandler(this.wmplayer_ClickEvent);
            this.wmplayer.KeyDownEvent += new AxWMPLib._WMPOCXEvents_KeyDownEventHandler(this.wmplayer_KeyDownEvent);
            // 
            // ScreenSaverForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.wmplayer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScreenSaverForm";
            this.Text = "ScreenSaver";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScreenSaverForm_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseEvent);
            this.Click += new System.EventHandler(this.ScreenSaverForm_Click);
            this.Load += new System.EventHandler(this.ScreenSaverForm_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseEvent);
            ((System.ComponentModel.ISupportInitialize)(this.wmplayer)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
