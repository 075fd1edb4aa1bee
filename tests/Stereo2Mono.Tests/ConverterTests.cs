/*
 * Drives the converter held by a StereoToMono window directly, without showing the window, and
 * checks the files it writes and the lists of successful and failed conversions it keeps. Sources
 * come from TestSupport.WriteWav: half a second of tone at 44100 Hz, so 22050 frames, stereo
 * unless stated. Outputs are read back with NAudio's WaveFileReader or NLayer's MpegFile to check
 * channels, bit depth, sample count and rate. Each test uses a fresh temp folder, so the output
 * names, built from the source name and the suffix, can be asserted exactly.
 */
using NAudio.Wave;
using NLayer;
using Xunit;

namespace Stereo2Mono.Tests;

public class ConverterTests
{
    /// <summary>
    /// Each row gives a wav FileType, the suffix passed in, the file name expected beside the
    /// source and its bit depth; the first row expects an empty suffix to give tone_mono.wav, and
    /// WAVTINY is expected to stay 16-bit.
    /// </summary>
    [Theory]
    [InlineData(FileType.WAV16, "", "tone_mono.wav", 16)]
    [InlineData(FileType.WAV24, "_24", "tone_24.wav", 24)]
    [InlineData(FileType.WAVTINY, "_tiny", "tone_tiny.wav", 16)]
    public void WavTypesGiveMonoFilesOfTheirFormat(FileType type, string suffix, string outputName, int bits)
    {
        var folder = TestSupport.NewFolder();
        using var window = new StereoToMono();

        window.converter.ConvertToMono(TestSupport.WriteWav(folder, "tone.wav"), type, suffix);

        var output = Path.Combine(folder, outputName);
        // Comparing with a one-element array checks both that this output was recorded as
        // successful and that it is the only entry.
        Assert.Equal(new[] { output }, window.converter.GetSuccesfulConversions());
        using var reader = new WaveFileReader(output);
        Assert.Equal(1, reader.WaveFormat.Channels);
        Assert.Equal(bits, reader.WaveFormat.BitsPerSample);
        // With one channel, 22050 samples means each of the source's 22050 frames was kept.
        Assert.Equal(22050, reader.SampleCount);
    }

    [Fact]
    public void StereoWavAndMp3SourcesGiveMonoMp3()
    {
        var folder = TestSupport.NewFolder();
        var wav = TestSupport.WriteWav(folder, "tone.wav");
        // The mp3 source is made from the same tone through the encoder, so both sources carry the
        // same audio.
        var mp3 = Path.Combine(folder, "song.mp3");
        using (var reader = new AudioFileReader(wav))
            MediaFoundationEncoder.EncodeToMp3(reader, mp3, 192000);
        using var window = new StereoToMono();

        // The wav and the mp3 source both go through the MP3 path with suffix _m, giving
        // tone_m.mp3 and song_m.mp3.
        window.converter.ConvertToMono(wav, FileType.MP3, "_m");
        window.converter.ConvertToMono(mp3, FileType.MP3, "_m");

        Assert.Empty(window.converter.GetFailedConversions());
        foreach (var output in new[] { "tone_m.mp3", "song_m.mp3" })
        {
            using var decoded = new MpegFile(Path.Combine(folder, output));
            Assert.Equal(1, decoded.Channels);
            Assert.Equal(44100, decoded.SampleRate);
        }

        // No file named tone_mono_TEMP.wav may remain in the folder after the MP3 conversions.
        Assert.False(File.Exists(Path.Combine(folder, "tone_mono_TEMP.wav")));
    }

    [Fact]
    public void MonoAndUnreadableFilesAreFailedTasks()
    {
        var folder = TestSupport.NewFolder();
        var mono = TestSupport.WriteWav(folder, "mono.wav", channels: 1);
        var unreadable = Path.Combine(folder, "broken.wav");
        File.WriteAllText(unreadable, "not audio");
        using var window = new StereoToMono();
        // Both files are queued first, so the last assertion can check which of them is left in
        // the list afterwards: only the mono file.
        window.Drop(mono, unreadable);

        window.converter.ConvertToMono(mono, FileType.WAV16);
        window.converter.ConvertToMono(unreadable, FileType.WAV16);

        var failed = window.converter.GetFailedConversions();
        // Failures are listed in call order; the mono file has an exact message, while for the
        // unreadable file only the leading path is checked.
        Assert.Equal(mono + " is likely already mono!", failed[0]);
        Assert.StartsWith(unreadable, failed[1]);
        Assert.Empty(window.converter.GetSuccesfulConversions());
        Assert.Equal(new[] { mono }, window.Get<ListBox>("dragBox").Items.Cast<string>());
    }
}
