/*
 * Exercises the main window as a user would: it launches the built program under mono, drops files
 * onto its list through TestSupport.Drop, clicks buttons with PerformClick and answers the
 * program's message boxes with MessageBoxes. After a convert click the tests pump messages with
 * MessageBoxes.WaitFor until the list has emptied, then check the recorded "caption: text" of each
 * box and the files on disk.
 */
using System.Diagnostics;
using NAudio.Wave;
using Xunit;

namespace Stereo2Mono.Tests;

public class WindowTests
{
    [Fact]
    public void ProgramStartsAndKeepsItsWindowOpen()
    {
        var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Stereo2Mono.exe");
        using var program = Process.Start(new ProcessStartInfo("mono", $"\"{exe}\"") { UseShellExecute = false });
        try
        {
            // Passes only if the process is still running after five seconds, so startup must
            // neither crash nor return from Main.
            Assert.False(program.WaitForExit(5000), "The program ended on its own.");
        }
        finally
        {
            // Kill sits in finally so the program is stopped whether the assertion passed or not.
            program.Kill();
        }
    }

    [Fact]
    public void DroppedFilesAreQueuedAndClearButtonsRemoveThem()
    {
        using var window = TestSupport.OpenWindow();
        var list = window.Get<ListBox>("dragBox");

        // The paths do not exist; dropping only queues them, in drop order.
        window.Drop("/a.wav", "/b.mp3", "/c.wav");
        Assert.Equal(new[] { "/a.wav", "/b.mp3", "/c.wav" }, list.Items.Cast<string>());

        // With index 1 selected, the clear-selection button must remove only /b.mp3; clear-all
        // then empties the list.
        list.SetSelected(1, true);
        window.Get<Button>("clearSelectionButton").PerformClick();
        Assert.Equal(new[] { "/a.wav", "/c.wav" }, list.Items.Cast<string>());

        window.Get<Button>("clearAllButton").PerformClick();
        Assert.Empty(list.Items);
    }

    [Fact]
    public void SixteenBitItemGivesSixteenBitMonoFile()
    {
        var source = TestSupport.WriteWav(TestSupport.NewFolder(), "tone.wav");
        var output = source.Replace("tone.wav", "tone_mono.wav");
        using var boxes = new MessageBoxes();
        using var window = TestSupport.OpenWindow();
        var types = window.Get<ComboBox>("outputTypeDropdown");
        // Selects the entry by its text prefix, not by index, so the test does not depend on where
        // the 16-bit .wav entry sits.
        types.SelectedIndex = types.Items.Cast<string>().ToList().FindIndex(item => item.StartsWith(".wav (16-bit"));

        window.Drop(source);
        window.Get<Button>("convertButton").PerformClick();
        // An empty list is the sign that conversion has finished.
        boxes.WaitFor(() => window.Get<ListBox>("dragBox").Items.Count == 0);

        // The one box must carry the caption "Conversion Results", an empty failed section and the
        // single output path; Single also fails if any other box appeared.
        Assert.Equal($"Conversion Results: Failed Tasks:\n\n\n\nSuccessful Tasks:\n\n{output}", boxes.Seen.Single());
        using var reader = new WaveFileReader(output);
        Assert.Equal(1, reader.WaveFormat.Channels);
        Assert.Equal(16, reader.WaveFormat.BitsPerSample);
    }

    [Theory]
    [InlineData(DialogResult.Yes)]
    [InlineData(DialogResult.No)]
    public void DeleteSourceFilesAsksFirst(DialogResult answer)
    {
        var source = TestSupport.WriteWav(TestSupport.NewFolder(), "tone.wav");
        using var boxes = new MessageBoxes(answer);
        using var window = TestSupport.OpenWindow();
        window.Get<CheckBox>("deleteSourceFilesCB").Checked = true;

        window.Drop(source);
        window.Get<Button>("convertButton").PerformClick();
        // With No the condition holds at once without pumping, so the warning box must already
        // have been seen and answered while PerformClick ran; with Yes the wait runs until the
        // list empties.
        boxes.WaitFor(() => answer == DialogResult.No || window.Get<ListBox>("dragBox").Items.Count == 0);

        Assert.StartsWith("Delete Files: Warning!", boxes.Seen[0]);
        // Yes must delete the source and write tone_mono.wav; No must keep the source and write
        // nothing.
        Assert.Equal(answer == DialogResult.No, File.Exists(source));
        Assert.Equal(answer == DialogResult.Yes, File.Exists(source.Replace("tone.wav", "tone_mono.wav")));
    }
}
