// Stand-in for NAudio's MediaFoundationEncoder, which encodes through Windows' Media Foundation:
// the audio is handed on as a 16-bit WAV to Debian's lame encoder.
using System.Diagnostics;

namespace NAudio.Wave
{
    public static class MediaFoundationEncoder
    {
        public static void EncodeToMp3(IWaveProvider inputProvider, string outputFile, int desiredBitRate)
        {
            var wav = new MemoryStream();
            WaveFileWriter.WriteWavFileToStream(wav, inputProvider.ToSampleProvider().ToWaveProvider16());

            var startInfo = new ProcessStartInfo("lame", $"--quiet -b {desiredBitRate / 1000} - \"{outputFile}\"")
            {
                UseShellExecute = false,
                RedirectStandardInput = true
            };

            using (var lame = Process.Start(startInfo))
            {
                wav.WriteTo(lame.StandardInput.BaseStream);
                lame.StandardInput.Close();
                lame.WaitForExit();

                if (lame.ExitCode != 0)
                    throw new InvalidOperationException("lame could not encode " + outputFile);
            }
        }
    }
}
