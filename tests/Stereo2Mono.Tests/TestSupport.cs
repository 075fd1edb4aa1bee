using System.Reflection;
using NAudio.Wave;
using Xunit;

// Forms created on two threads at once crash Mono.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Stereo2Mono.Tests;

/// <summary>
/// Answers the message boxes that the program shows, on any thread, and keeps "caption: text" of each.
/// </summary>
internal sealed class MessageBoxes : IDisposable
{
    private readonly System.Windows.Forms.Timer _timer = new() { Interval = 50 };
    private readonly HashSet<Form> _answered = new();

    public List<string> Seen { get; } = new();

    public MessageBoxes(DialogResult answer = DialogResult.OK)
    {
        _timer.Tick += (_, _) =>
        {
            foreach (var box in Application.OpenForms.OfType<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
            {
                if (_answered.Contains(box)) continue;
                _answered.Add(box);
                var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                Seen.Add(box.Text + ": " + text);
                box.BeginInvoke(new Action(() => box.DialogResult = answer));
            }
        };
        _timer.Start();
    }

    /// <summary>
    /// Pumps this thread's messages until done holds, for 30 seconds at most.
    /// </summary>
    public void WaitFor(Func<bool> done)
    {
        var until = DateTime.Now.AddSeconds(30);
        while (!done() && DateTime.Now < until)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }

        Assert.True(done(), "Timed out; message boxes seen: " + string.Join(" | ", Seen));
    }

    public void Dispose() => _timer.Dispose();
}

internal static class TestSupport
{
    /// <summary>
    /// Opens the main window as Program.Main does.
    /// </summary>
    public static StereoToMono OpenWindow()
    {
        var window = new StereoToMono();
        window.Show();
        return window;
    }

    public static T Get<T>(this Form window, string name) where T : Control => (T)window.Controls[name];

    public static string NewFolder()
    {
        var folder = Path.Combine(Path.GetTempPath(), "s2m-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    /// <summary>
    /// Writes half a second of a 16-bit tone with the given number of channels.
    /// </summary>
    public static string WriteWav(string folder, string name, int channels = 2)
    {
        var path = Path.Combine(folder, name);
        using var writer = new WaveFileWriter(path, new WaveFormat(44100, 16, channels));
        for (var i = 0; i < 22050 * channels; i++)
            writer.WriteSample((float)Math.Sin(i * 0.05) * 0.5f);
        return path;
    }

    /// <summary>
    /// Queues paths as a drop onto the list does.
    /// </summary>
    public static void Drop(this StereoToMono window, params string[] paths)
    {
        var onDragDrop = typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance);
        var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, paths), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
        onDragDrop.Invoke(window.Get<ListBox>("dragBox"), new object[] { drop });
    }
}
