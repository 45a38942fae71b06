/*
 * Tests the Options window in the test process by creating it directly, or by starting the
 * program's entry point with an argument and catching the window it opens. Modal windows cannot be
 * driven from the blocked test code, so a WinForms timer, which still ticks inside their nested
 * message loops, finds each one and answers it by pressing its buttons. Each test starts from
 * fresh data files and checks both what the window lists and what it has written to the options
 * file and playlist.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SyroVel;
using Xunit;

// Drives the real Options window through its controls; the modal windows it opens are answered
// as a user would, by finding the open window and pressing its buttons.
public class OptionsTests : IDisposable
{
    /// <summary>
    /// Set by Open or by a Run callback so that Get and Playlist can reach it, and disposed after
    /// the test.
    /// </summary>
    private OptionsForm form;

    /// <summary>
    /// xUnit builds a new instance per test, so each test starts from freshly copied files; the
    /// assembly-level attribute in Data.cs keeps tests from sharing the scratch folder at once.
    /// </summary>
    public OptionsTests()
    {
        Data.Fresh();
    }

    public void Dispose()
    {
        if (form != null)
            form.Dispose();
    }

    private T Get<T>(string name) where T : Control
    {
        // The string indexer searches only the form's direct children, so a control inside a
        // container would come back null.
        return (T)form.Controls[name];
    }

    private void Open()
    {
        form = new OptionsForm();
        form.Show();
    }

    private string[] Playlist()
    {
        return Get<ListBox>("lbPlaylist").Items.Cast<string>().ToArray();
    }

    private string Media(string name)
    {
        string path = Path.Combine(Data.Windir, name);
        // An empty file is enough: only its path and its existence matter to Add File.
        File.WriteAllText(path, "");
        return path;
    }

    // Runs the action; each time another modal window comes to the top, it is answered by the next
    // answer. Returns the captions of the windows answered.
    private static List<string> Answering(Action action, params Action<Form>[] answers)
    {
        // Each caption is recorded when its window is answered, so the list also shows windows
        // answered by the default close.
        var captions = new List<string>();
        Form last = null;
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // The last visible modal form is taken as the one on top; a window already answered is
            // skipped, so it is not answered again on each tick while it stays open.
            Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (top == null || top == last)
                return;
            last = top;
            // The answer is picked by how many windows came before: with Choose(unlisted, good)
            // and Ok, the file dialog gets Choose and the warning that follows gets Ok; any window
            // past the answers is closed.
            Action<Form> answer = captions.Count < answers.Length ? answers[captions.Count] : f => f.Close();
            captions.Add(top.Text);
            // Posted rather than called, so the tick handler returns before the answer presses a
            // button that may open another modal window.
            top.BeginInvoke(new Action(() => answer(top)));
        };
        timer.Start();
        // The action blocks while a modal window is open; the timer is disposed even if it throws,
        // so it cannot answer windows of a later test.
        try { action(); }
        finally { timer.Dispose(); }
        return captions;
    }

    private static IEnumerable<Control> All(Control parent)
    {
        // Depth first: each control is yielded before its own descendants, so buttons and boxes
        // nested in panels are found too.
        foreach (Control child in parent.Controls)
            foreach (Control c in new[] { child }.Concat(All(child)))
                yield return c;
    }

    private static void Press(Form window, string button)
    {
        All(window).OfType<Button>().First(b => b.Text == button).PerformClick();
    }

    private static Action<Form> Choose(params string[] files)
    {
        return dialog =>
        {
            // The editable drop-down box takes the file names; several files are each quoted and
            // joined by spaces, which is how the dialog takes a multiple selection.
            All(dialog).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text =
                string.Join(" ", files.Select(f => "\"" + f + "\""));
            Press(dialog, "Open");
        };
    }

    private static readonly Action<Form> Ok = window => Press(window, "OK");
    private static readonly Action<Form> Cancel = window => Press(window, "Cancel");

    // Starts the program with the argument and hands its Options window to the user. A window
    // still open five seconds later is closed; returns whether the program ended before that.
    private static bool Run(string argument, Action<OptionsForm> user)
    {
        OptionsForm shown = null;
        int ticks = 0;
        bool ended = true;
        var timer = new Timer { Interval = 100 };
        timer.Tick += delegate
        {
            // The window is handed over only on the first tick that finds it; later ticks count
            // towards the timeout instead.
            if (shown == null && (shown = Application.OpenForms.OfType<OptionsForm>().FirstOrDefault()) != null)
                user(shown);
            else if (shown != null && ++ticks == 50)
            {
                // Fifty ticks of 100 ms make the five seconds after the window appeared.
                ended = false;
                shown.Close();
            }
        };
        timer.Start();
        // The entry point runs the program's own message loop, so this call returns only when that
        // loop ends, and the timer ticks inside it meanwhile.
        typeof(OptionsForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { argument } });
        timer.Dispose();
        return ended;
    }

    [Fact]
    public void Options_show_the_playlist_the_file_types_and_the_ticks()
    {
        // List edits the playlist before Run, so the window reads these entries when it opens.
        List("/videos/one.avi", "/videos/two.wmv");
        Data.Replace(Data.Options, "<Mute>false", "<Mute>true");
        Data.Replace(Data.Options, "<Random>false", "<Random>true");
        string[] playlist = null, types = null;
        bool mute = false, random = false;
        // The argument begins with /c, which these tests use to open Options; values are captured
        // in the callback and asserted only after Run returns, outside the program's loop.
        Run("/c:1234", options =>
        {
            form = options;
            playlist = Playlist();
            types = Get<ListBox>("lbFileTypes").Items.Cast<string>().ToArray();
            mute = Get<CheckBox>("chbxMute").Checked;
            random = Get<CheckBox>("cbxRandom").Checked;
            options.Close();
        });
        Assert.Equal(new[] { "/videos/one.avi", "/videos/two.wmv" }, playlist);
        Assert.Equal(Data.Read(Data.Options, "FileType"), types);
        Assert.True(mute);
        Assert.True(random);
    }

    [Fact]
    public void Add_File_appends_the_chosen_files()
    {
        Open();
        string one = Media("one.avi"), two = Media("two.mp3");
        var warnings = Answering(() => Get<Button>("btnFileSelect").PerformClick(), Choose(one, two));
        // Only the file dialog opened: no warning was shown.
        Assert.Equal(new[] { "Open" }, warnings);
        Assert.Equal(new[] { one, two }, Playlist());
        Assert.Equal(new[] { one, two }, Data.Read(Data.Playlist, "media", "src"));
    }

    [Fact]
    public void Add_File_warns_of_an_unlisted_type_or_a_missing_file_and_leaves_it_out()
    {
        Open();
        string good = Media("good.wmv"), unlisted = Media("notes.txt");
        // Of the two chosen files, only the .txt draws a warning, answered with OK; the .wmv is
        // kept.
        var warnings = Answering(() => Get<Button>("btnFileSelect").PerformClick(), Choose(unlisted, good), Ok);
        Assert.Equal(new[] { "Open", "Video Screen Saver" }, warnings);
        // Choosing a file that does not exist leads to three windows in all, answered in turn with
        // the file, OK and Cancel.
        warnings = Answering(() => Get<Button>("btnFileSelect").PerformClick(),
            Choose(Path.Combine(Data.Windir, "missing.avi")), Ok, Cancel);
        Assert.Equal(3, warnings.Count);
        Assert.Equal(new[] { good }, Playlist());
        Assert.Equal(new[] { good }, Data.Read(Data.Playlist, "media", "src"));
    }

    private static void List(params string[] names)
    {
        // Needs the shipped playlist to hold an empty seq element; otherwise nothing is replaced
        // and the playlist stays as shipped.
        Data.Replace(Data.Playlist, "<seq></seq>", "<seq>" + string.Concat(names.Select(n => "<media src=\"" + n + "\"/>")) + "</seq>");
    }

    private ListBox Listed(params string[] names)
    {
        // Written before Open so that the new window lists these names.
        List(names);
        Open();
        return Get<ListBox>("lbPlaylist");
    }

    [Fact]
    public void Remove_File_drops_the_selected_files()
    {
        var list = Listed("a.avi", "b.avi", "c.avi");
        // Both selections stay, so a.avi and c.avi are removed together and only b.avi remains, on
        // screen and in the saved playlist.
        list.SetSelected(0, true);
        list.SetSelected(2, true);
        Get<Button>("btnRemovePlaylist").PerformClick();
        Assert.Equal(new[] { "b.avi" }, Playlist());
        Assert.Equal(new[] { "b.avi" }, Data.Read(Data.Playlist, "media", "src"));
    }

    [Fact]
    public void Up_and_down_move_the_selected_file_one_place()
    {
        var list = Listed("a.avi", "b.avi", "c.avi");
        list.SetSelected(1, true);
        // b.avi moves from place 1 to 0 and stays selected, so the two Down presses move it to 1
        // and then to 2: a, c, b.
        Get<Button>("btnPlaylistUp").PerformClick();
        Assert.Equal(new[] { "b.avi", "a.avi", "c.avi" }, Data.Read(Data.Playlist, "media", "src"));
        Get<Button>("btnPlaylistDown").PerformClick();
        Get<Button>("btnPlaylistDown").PerformClick();
        Assert.Equal(new[] { "a.avi", "c.avi", "b.avi" }, Playlist());
        Assert.Equal(new[] { "a.avi", "c.avi", "b.avi" }, Data.Read(Data.Playlist, "media", "src"));
    }

    [Fact]
    public void Moves_wrap_at_either_end_and_refuse_several_files()
    {
        var list = Listed("a.avi", "b.avi", "c.avi");
        list.SetSelected(0, true);
        // Up on the first file moves it to the end, and Down on the last file brings it back to
        // the front.
        Get<Button>("btnPlaylistUp").PerformClick();
        Assert.Equal(new[] { "b.avi", "c.avi", "a.avi" }, Playlist());
        Get<Button>("btnPlaylistDown").PerformClick();
        Assert.Equal(new[] { "a.avi", "b.avi", "c.avi" }, Data.Read(Data.Playlist, "media", "src"));
        // a.avi is still selected, so adding b.avi makes two selected files and both moves are
        // refused with a warning, leaving the order as it was.
        list.SetSelected(1, true);
        var warnings = Answering(() => Get<Button>("btnPlaylistUp").PerformClick(), Ok);
        warnings.AddRange(Answering(() => Get<Button>("btnPlaylistDown").PerformClick(), Ok));
        Assert.Equal(new[] { "Video Screen Saver", "Video Screen Saver" }, warnings);
        Assert.Equal(new[] { "a.avi", "b.avi", "c.avi" }, Playlist());
    }

    [Fact]
    public void Mute_Sound_is_saved()
    {
        Open();
        Get<CheckBox>("chbxMute").Checked = true;
        // Ticking the box writes the options file at once, and GetMuteStatus reads the saved value
        // back.
        Assert.Equal(new[] { "true" }, Data.Read(Data.Options, "Mute"));
        Assert.True(OptionsForm.GetMuteStatus());
        Get<CheckBox>("chbxMute").Checked = false;
        Assert.False(OptionsForm.GetMuteStatus());
    }

    [Fact]
    public void Randomize_Playlist_is_saved()
    {
        Open();
        Get<CheckBox>("cbxRandom").Checked = true;
        Assert.Equal(new[] { "true" }, Data.Read(Data.Options, "Random"));
        Assert.True(OptionsForm.GetRandomStatus());
        Get<CheckBox>("cbxRandom").Checked = false;
        Assert.False(OptionsForm.GetRandomStatus());
    }

    [Fact]
    public void File_types_are_added_and_removed_and_Add_File_checks_against_them()
    {
        Open();
        Get<TextBox>("txtFileTypeToAdd").Text = "mkv";
        Get<Button>("btnAddFileType").PerformClick();
        var types = Get<ListBox>("lbFileTypes");
        types.SetSelected(types.Items.IndexOf("avi"), true);
        Get<Button>("btnRemoveFileType").PerformClick();
        var saved = Data.Read(Data.Options, "FileType");
        Assert.Contains("mkv", saved);
        Assert.DoesNotContain("avi", saved);
        // The list on screen matches the saved file types entry for entry.
        Assert.Equal(saved, types.Items.Cast<string>());
        string film = Media("film.mkv"), old = Media("old.avi");
        // Add File now accepts the added type and warns of the removed one.
        var warnings = Answering(() => Get<Button>("btnFileSelect").PerformClick(), Choose(film, old), Ok);
        Assert.Equal(new[] { "Open", "Video Screen Saver" }, warnings);
        Assert.Equal(new[] { film }, Playlist());
    }

    [Fact]
    public void The_type_box_takes_letters_and_digits_and_a_listed_type_is_refused()
    {
        Open();
        var box = Get<TextBox>("txtFileTypeToAdd");
        box.Focus();
        // xdotool types real keystrokes into the window titled Options on the test's display; the
        // dot and the dash are expected to be refused by the box.
        Process.Start("xdotool", "search --name ^Options$ windowfocus --sync type m.k-v4").WaitForExit();
        // Pumps messages for up to a second, 20 rounds of 50 ms, while the typed keys arrive.
        for (int i = 0; i < 20 && box.Text != "mkv4"; i++)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(50);
        }
        Assert.Equal("mkv4", box.Text);
        box.Text = "WMV";
        // WMV is refused as already listed, although the list holds it in lower case.
        var warnings = Answering(() => Get<Button>("btnAddFileType").PerformClick(), Ok);
        Assert.Equal(new[] { "Video Screen Saver" }, warnings);
        // wmv is still listed exactly once, so no duplicate was added.
        Assert.Single(Data.Read(Data.Options, "FileType"), "wmv");
    }

    [Fact]
    public void Done_closes_the_window_and_ends_the_program()
    {
        // True only if Done ended the program within the five seconds Run waits.
        Assert.True(Run("/c", options => ((Button)options.Controls["btnDone"]).PerformClick()));
    }
}
