// Stand-in for NAudio's AudioFileReader, whose Windows build decodes through Media Foundation:
// .wav is read by NAudio.Core's WaveFileReader, .mp3 is decoded by the managed NLayer.
using NLayer;

namespace NAudio.Wave
{
    public class AudioFileReader : WaveStream
    {
        private readonly WaveFileReader _wavReader;
        private readonly MpegFile _mp3Reader;
        private readonly WaveFormat _waveFormat;

        public AudioFileReader(string fileName)
        {
            if (Path.GetExtension(fileName).Equals(".mp3", StringComparison.OrdinalIgnoreCase))
            {
                _mp3Reader = new MpegFile(fileName);
                // NLayer decodes to 32-bit float samples.
                _waveFormat = WaveFormat.CreateIeeeFloatWaveFormat(_mp3Reader.SampleRate, _mp3Reader.Channels);
            }
            else
            {
                _wavReader = new WaveFileReader(fileName);
                // For .wav files this stub passes on the file's own format, such as 16-bit PCM,
                // unlike NAudio's AudioFileReader, whose output WaveFormat is always 32-bit IEEE
                // float.
                _waveFormat = _wavReader.WaveFormat;
            }
        }

        public override WaveFormat WaveFormat => _waveFormat;

        public override long Length => _mp3Reader?.Length ?? _wavReader.Length;

        public override long Position
        {
            get => _mp3Reader?.Position ?? _wavReader.Position;
            set
            {
                if (_mp3Reader != null) _mp3Reader.Position = value;
                else _wavReader.Position = value;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return _mp3Reader?.ReadSamples(buffer, offset, count) ?? _wavReader.Read(buffer, offset, count);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _mp3Reader?.Dispose();
                _wavReader?.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
