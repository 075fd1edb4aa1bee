using Xunit;

namespace Stereo2Mono.Tests;

/// <summary>
/// Against the Wwise stand-in (stubs/WwiseStandIn) at ws://localhost:8080/waapi.
/// </summary>
public class WwiseTests
{
    [Fact]
    public void ConnectAndDisconnectButtons()
    {
        using var boxes = new MessageBoxes();
        using var window = TestSupport.OpenWindow();

        window.Get<Button>("wwiseConnectButton").PerformClick();
        // Waits for exactly one box and for every LoadingPopup to close, so the connection attempt
        // has ended before IsConnected is checked.
        boxes.WaitFor(() => boxes.Seen.Count == 1 && !Application.OpenForms.OfType<LoadingPopup>().Any());
        Assert.StartsWith("Success: Sucessfully Connected to Wwise!", boxes.Seen[0]);
        Assert.True(window.wwiseIntegration.IsConnected());

        window.Get<Button>("disconnectWwiseButton").PerformClick();
        // Disconnecting must leave window.wwiseIntegration null, which is what this wait watches
        // for.
        boxes.WaitFor(() => window.wwiseIntegration == null);
        Assert.Equal("Success: Disconnected from Wwise!", boxes.Seen.Last());
    }

    [Fact]
    public void EachWwiseBatchIsImportedAndReportsOnlyItsOwnFiles()
    {
        var folder = TestSupport.NewFolder();
        using var boxes = new MessageBoxes();
        using var window = TestSupport.OpenWindow();
        window.Get<ComboBox>("outputTypeDropdown").SelectedIndex = 4;
        window.Get<CheckBox>("deleteConvertedFilesCB").Checked = true;

        foreach (var name in new[] { "first", "second" })
        {
            // Seen is cleared for each batch, so a results box left over from the first batch
            // cannot end the second batch's wait or match Last.
            boxes.Seen.Clear();
            window.Drop(TestSupport.WriteWav(folder, name + ".wav"));
            window.Get<Button>("convertButton").PerformClick();
            boxes.WaitFor(() => boxes.Seen.Any(seen => seen.StartsWith("Wwise Results")) && window.Get<ListBox>("dragBox").Items.Count == 0);

            var converted = Path.Combine(folder, name + "_mono.wav");
            // Each results box must list only this batch's converted file, so the second batch
            // must not repeat the first batch's path.
            Assert.Equal($"Wwise Results: Failed Tasks:\n\n\n\nSuccessful Tasks:\n\n{converted}", boxes.Seen.Last());
            // With deleteConvertedFilesCB checked, the converted copy must be gone once it has
            // been imported.
            Assert.False(File.Exists(converted));
        }
    }

    [Fact]
    public void FailedImportKeepsItsSourceAndDeletesOnlyImportedCopies()
    {
        var folder = TestSupport.NewFolder();
        var mono = TestSupport.WriteWav(folder, "mono.wav", channels: 1);
        var stereo = TestSupport.WriteWav(folder, "tone.wav");
        // Yes answers the warning that deleteSourceFilesCB raises.
        using var boxes = new MessageBoxes(DialogResult.Yes);
        using var window = TestSupport.OpenWindow();
        window.Get<ComboBox>("outputTypeDropdown").SelectedIndex = 4;
        window.Get<CheckBox>("deleteSourceFilesCB").Checked = true;
        window.Get<CheckBox>("deleteConvertedFilesCB").Checked = true;

        // The mono source has no converted copy, so its import fails.
        window.Drop(mono, stereo);
        window.Get<Button>("convertButton").PerformClick();
        boxes.WaitFor(() => window.Get<ListBox>("dragBox").Items.Count == 0);

        // The failed import must not raise any box whose caption starts with Error.
        Assert.DoesNotContain(boxes.Seen, seen => seen.StartsWith("Error"));
        // Only the stereo source, whose converted copy was imported, may be deleted; the mono
        // source stays, and the imported tone_mono.wav is removed.
        Assert.True(File.Exists(mono));
        Assert.False(File.Exists(stereo));
        Assert.False(File.Exists(Path.Combine(folder, "tone_mono.wav")));
    }

    [Fact]
    public void MissingFileIsAFailedImport()
    {
        var missing = Path.Combine(TestSupport.NewFolder(), "missing.wav");
        using var boxes = new MessageBoxes();
        using var window = new StereoToMono();
        // WwiseIntegration is built on a window that is never shown, so connecting and importing
        // are called directly rather than through the convert button.
        var wwise = new WwiseIntegration(window);

        var connecting = wwise.ConnectToWwise();
        // Both calls return tasks; WaitFor pumps this thread's messages until each one completes,
        // so any box raised meanwhile gets answered.
        boxes.WaitFor(() => connecting.IsCompleted);
        var importing = wwise.AddSoundSFXObjects(new List<string> { missing });
        boxes.WaitFor(() => importing.IsCompleted);

        Assert.Empty(wwise.GetSucessfulTask());
        // The missing path must be the only failed task, its message starting with that path, and
        // nothing may succeed.
        Assert.StartsWith(missing, wwise.GetFailedTask().Single());
    }
}
