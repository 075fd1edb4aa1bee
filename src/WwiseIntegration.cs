/*
 * Wraps a WAAPI JsonClient that talks to a Wwise instance on the local machine, creating a
 * Stereo2Mono actor-mixer on connect and importing audio files as Sound SFX objects under it.
 * ConnectToWwise is expected before imports, though AddSoundSFX reconnects when the client has
 * dropped. Each import outcome is appended to a success or failure list that persists across calls
 * until ClearTaskData. A failed import calls back into the owning form so its source leaves the
 * queue.
 */
using AK.Wwise.Waapi;

namespace Stereo2Mono;

public class WwiseIntegration
{
    private readonly JsonClient _client;
    private readonly StereoToMono _stereo2Mono = null;
    private readonly List<string> _sucessfulTransfers = new();
    private readonly List<string> _failedTransfers = new();
    private bool _disconnectHandlerAttached;

    public WwiseIntegration(StereoToMono stereo2Mono)
    {
        _client = new JsonClient();
        _stereo2Mono = stereo2Mono;
    }

    public async Task ConnectToWwise()
    {
        try
        {
            // The connect call runs on a worker thread and the wait ends after at most 15 seconds;
            // the attempt itself is not stopped when the delay finishes first.
            var connectTask = Task.Run(() => _client.Connect("ws://localhost:8080/waapi"));
            var timeoutTask = Task.Delay(TimeSpan.FromSeconds(15));

            // WhenAny does not throw when connectTask fails, so a connection error surfaces in the
            // calls that follow.
            await Task.WhenAny(connectTask, timeoutTask);

            // Creates or merges the Stereo2Mono actor-mixer that imports go under. It runs before
            // the connection is checked, so a failed connect usually throws here; the catch below
            // shows it and hands it on to the caller.
            await AddActorMixer();

            if (!_client.IsConnected())
            {
                MessageBox.Show("Connection to Wwise unsuccessful!", "Connection Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            // Attached on the first successful connect only, so reconnecting does not repeat the
            // popup.
            if (_disconnectHandlerAttached) return;
            _disconnectHandlerAttached = true;
            _client.Disconnected += () =>
            {
                MessageBox.Show("Lost connection to Wwise!", "Connection Error", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            };
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error connecting to Wwise: " + ex.Message, "Connection Error",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Rethrown so callers such as AddSoundSFX and the form can record or report the
            // failure.
            throw;
        }
    }

    public async Task AddActorMixer()
    {
        var objectArgs = new
        {
            name = "Stereo2Mono",
            parent = "\\Actor-Mixer Hierarchy\\Default Work Unit",
            type = "ActorMixer",
            onNameConflict = "merge"
        };

        // With onNameConflict set to merge, repeated connects reuse the existing Stereo2Mono
        // object instead of failing.
        await _client.Call("ak.wwise.core.object.create", objectArgs);

        MessageBox.Show($"Sucessfully Connected to Wwise!\n Actor-Mixer Object Added called Stereo2Mono!", "Success",
            MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
    }

    public async Task AddSoundSFX(string filepath, string soundSFXName)
    {
        try
        {
            if (!_client.IsConnected())
                await ConnectToWwise();

            // useExisting reuses an object already at the target path and imports the file into
            // it.
            var importArgs = new
            {
                importOperation = "useExisting",
                @default = new
                {
                    importLanguage = "SFX"
                },
                imports = new[]
                {
                    new
                    {
                        // Example: C:\a\kick_mono.wav, named kick_mono by the caller, is imported
                        // at the Stereo2Mono path ending in <Sound SFX>kick_mono, where the
                        // angle-bracket prefix gives the type of the object.
                        audioFile = filepath,
                        objectPath = $@"\Actor-Mixer Hierarchy\Default Work Unit\Stereo2Mono\<Sound SFX>{soundSFXName}"
                    }
                }
            };

            await _client.Call("ak.wwise.core.audio.import", importArgs);

            _sucessfulTransfers.Add(filepath);
        }
        catch (Exception ex)
        {
            // The failure entry joins the path and the message directly, and the form then drops
            // the source paired with this converted path.
            _failedTransfers.Add(filepath + ex.Message);
            _stereo2Mono.RemoveSourceOfConvertedFile(filepath);
        }
    }

    public bool IsConnected()
    {
        return _client.IsConnected();
    }

    public async Task AddSoundSFXObjects(List<string> filePaths)
    {
        try
        {
            // Files are imported one at a time, each one awaited, so the lists fill in the order
            // given.
            foreach (var item in filePaths)
            {
                var fileName = Path.GetFileNameWithoutExtension(item);
                await AddSoundSFX(item, fileName);
            }

            return;
        }
        catch (Exception ex)
        {
            // Reached only if something outside AddSoundSFX throws, because it already catches per
            // file. The sources of the whole batch are then removed from the list.
            _failedTransfers.Add(ex.Message);
            foreach (var file in filePaths)
                _stereo2Mono.RemoveSourceOfConvertedFile(file);
        }
    }

    public async Task DisconnectFromWwise()
    {
        // Does nothing when the client is not connected, so no dialog appears in that case.
        if (_client.IsConnected())
        {
            await _client.Close();
            MessageBox.Show("Disconnected from Wwise.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    /// <summary>
    /// Both getters return the live lists, so ClearTaskData also empties what a caller holds; the
    /// form deletes the files named in the success list.
    /// </summary>
    public List<string> GetSucessfulTask() { return _sucessfulTransfers; }
    public List<string> GetFailedTask() {  return _failedTransfers; }

    public void ClearTaskData()
    {
        _sucessfulTransfers.Clear();
        _failedTransfers.Clear();
    }
}
