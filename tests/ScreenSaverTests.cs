/*
 * Tests the built screensaver from outside: each test starts SyroVel.exe /s under Mono on one
 * shared nested X server, drives the pointer and keys with xdotool, and judges from the process's
 * exit, exit code and standard output. The stub player prints what it is asked to play and close,
 * which is what the output checks rely on. The fixture starts the server once for the class and
 * each test gets fresh data files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// Runs the built screensaver in a process of its own, on two screens (a 640x900 one above the 1024x768
// primary) that Xephyr shows on the test's display, and gives it input with xdotool.
public class ScreenSaverTests : IClassFixture<ScreenSaverTests.Screens>, IDisposable
{
    public class Screens : IDisposable
    {
        /// <summary>
        /// With -displayfd 1 Xephyr picks a free display and writes its number to standard output,
        /// read by the constructor; the single 1024x1668 screen is then split into the two
        /// monitors.
        /// </summary>
        public readonly Process Server = Process.Start(new ProcessStartInfo("Xephyr",
            "-displayfd 1 -noreset -screen 1024x1668")
            { UseShellExecute = false, RedirectStandardOutput = true });
        public readonly string Display;

        public Screens()
        {
            Display = ":" + Server.StandardOutput.ReadLine();
            // Each monitor is width/millimetres x height/millimetres + x + y: the upper one fills
            // y 0 to 900 and the primary starts at y 900, so 900 + 768 gives the screen's height
            // of 1668.
            foreach (var monitor in new[] { "*primary 1024/271x768/203+0+900 none", "above 640/169x900/254+0+0 default" })
            {
                var start = new ProcessStartInfo("xrandr", "--setmonitor " + monitor) { UseShellExecute = false, RedirectStandardOutput = true };
                start.EnvironmentVariables["DISPLAY"] = Display;
                Process.Start(start).WaitForExit();
            }
        }

        public void Dispose()
        {
            Server.Kill();
        }
    }

    private readonly string display;
    private Process saver;

    public ScreenSaverTests(Screens screens)
    {
        display = screens.Display;
        Data.Fresh();
    }

    public void Dispose()
    {
        if (!saver.HasExited)
            saver.Kill();
    }

    private string Xdo(string arguments)
    {
        var start = new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
        start.EnvironmentVariables["DISPLAY"] = display;
        using (var xdotool = Process.Start(start))
        {
            // A run longer than ten seconds is killed so a stuck xdotool cannot hang the test.
            if (!xdotool.WaitForExit(10000))
                xdotool.Kill();
            return xdotool.StandardOutput.ReadToEnd();
        }
    }

    // Starts the screensaver with the pointer where it is told, by default over the player on the
    // primary screen, and returns its window's geometry.
    private string Start(string pointer = "500 1300")
    {
        // The pointer is placed before the screensaver starts; its position at start is the
        // reference for later motion.
        Xdo("mousemove " + pointer);
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SyroVel.exe") + "\" /s")
            { UseShellExecute = false, RedirectStandardOutput = true };
        start.EnvironmentVariables["DISPLAY"] = display;
        // Makes Mono ignore case and accept backslashes when it resolves file paths.
        start.EnvironmentVariables["MONO_IOMAP"] = "all";
        saver = Process.Start(start);
        // --sync waits until the window appears; a sleep of a second follows before any input is
        // given.
        string geometry = Xdo("search --sync --onlyvisible --name ^ScreenSaver$ getwindowgeometry");
        Thread.Sleep(1000);
        return geometry;
    }

    // Whether the screensaver ended within five seconds, with exit code -1 and the player closed.
    private bool Ended()
    {
        // An exit code of -1 is seen as 255, since the process status keeps only the low 8 bits;
        // close comes from the stub player.
        return saver.WaitForExit(5000) && saver.ExitCode == 255 && saver.StandardOutput.ReadToEnd().Contains("close ");
    }

    [Fact]
    public void The_screensaver_spans_the_screens_and_plays_the_playlist_as_the_options_say()
    {
        Data.Replace(Data.Options, "<Mute>false", "<Mute>true");
        Data.Replace(Data.Options, "<Random>false", "<Random>true");
        Assert.Contains("Geometry: 1024x1668", Start());
        Assert.False(saver.WaitForExit(2000));
        saver.Kill();
        saver.WaitForExit();
        // The playlist path and the mute, loop and shuffle values are the ones the stub's play
        // prints.
        Assert.Contains("play " + Data.Windir + "\\SyroVel.wpl mute=True loop=True shuffle=True",
            saver.StandardOutput.ReadToEnd());
    }

    [Fact]
    public void Pointer_motion_over_the_form_ends_the_screensaver_a_jitter_or_the_player_does_not()
    {
        // Starting over the upper monitor, a one-pixel move and a move onto the player must leave
        // it running, while a move over the form ends it.
        Start("300 400");
        Xdo("mousemove 301 401");
        Xdo("mousemove 500 1300");
        Assert.False(saver.WaitForExit(1500));
        Xdo("mousemove 300 600");
        Assert.True(Ended());
    }

    [Fact]
    public void F8_F9_and_F10_on_the_player_leave_it_running_other_keys_end_it()
    {
        Start();
        // F8, F9 and F10 reach the player, since the pointer is over it.
        Xdo("key F8 F9 F10");
        Assert.False(saver.WaitForExit(1500));
        Xdo("key a");
        Assert.True(Ended());
    }

    [Fact]
    public void A_click_on_the_player_ends_the_screensaver()
    {
        Start();
        Xdo("click 1");
        Assert.True(Ended());
    }
}
