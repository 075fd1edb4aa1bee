using NAudio.Wave;
using NAudio.Wave.SampleProviders;
using System;
using System.Collections.Generic;
using System.IO;

namespace Stereo2Mono
{
    /*
     * Handles all the conversion logic
     */
    public class Converter
    {
        /// <summary>
        /// Owning form; a failed conversion removes its file from this form's list.
        /// </summary>
        private StereoToMono _stereo2Mono;

        /// <summary>
        /// Path of the most recent output, cleared by ResetFileData after each non-Wwise
        /// conversion.
        /// </summary>
        private string _outputFilePath;
        private string _suffix;

        /// <summary>
        /// Both lists build up across calls until ResetConvert clears them.
        /// </summary>
        private List<string> _successfulConversions = new List<string>();
        private List<string> _failedConversions = new List<string>();

        /// <summary>
        /// Media Foundation is started here because ConvertToMp3 encodes through
        /// MediaFoundationEncoder.
        /// </summary>
        public Converter(StereoToMono stereo2Mono)
        {
            NAudio.MediaFoundation.MediaFoundationApi.Startup();
            _stereo2Mono = stereo2Mono;
        }

        public void ConvertToMono(string filePath, FileType fileType, string suffix = null)
        {
            try
            {
                // Read the stereo audio file
                using (var reader = new AudioFileReader(filePath))
                {
                    // Skip files that are already Mono
                    if (reader.WaveFormat.Channels == 1)
                    {
                        // A mono input counts as a failure, not a skipped file.
                        _failedConversions.Add(filePath + " is likely already mono!");
                        ResetFileData();
                        return;
                    }

                    // Use the given suffix, defaulting to _mono.
                    if (!string.IsNullOrEmpty(suffix))
                    {
                        // The suffix is kept in a field so the writer methods can build output
                        // names from it.
                        _suffix = suffix;
                    }
                    else
                    {
                        _suffix = "_mono";
                    }

                    // Define the format for the mono WAV file
                    var monoFormat = new WaveFormat(reader.WaveFormat.SampleRate, 1);

                    // Define a mono sample provider
                    var monoProvider = new StereoToMonoSampleProvider(reader.ToSampleProvider());

                    // Now determine how to process the outcome.
                    // Convert to a 16bit Wav file.
                    if (fileType == FileType.WAV16)
                    {
                        ConvertToWav16(filePath, monoFormat, monoProvider);
                        ResetFileData();
                    }
                    // Convert to a 24bit Wav file.
                    else if (fileType == FileType.WAV24)
                    {
                        ConvertToWav24(filePath, monoFormat, monoProvider);
                        ResetFileData();
                    }
                    // Convert to a Tiny Wav file.
                    else if (fileType == FileType.WAVTINY)
                    {
                        ConvertToTinyWav(filePath, monoFormat, monoProvider);
                        ResetFileData();
                    }
                    // Convert to an mp3 file.
                    else if (fileType == FileType.MP3)
                    {
                        // MP3 goes through its own temporary WAV and reopens the input, so the
                        // reader and provider built above stay unused on this path.
                        ConvertToMp3(filePath);
                        ResetFileData();
                    }
                    // Convert to a Wwise ready 16bit Wav file.
                    else if (fileType == FileType.WWISE16WAV)
                    {
                        // Wwise outputs skip ResetFileData, so _outputFilePath still holds the
                        // written path for the caller to read.
                        ConvertToWav16(filePath, monoFormat, monoProvider);
                    }
                    // Convert to a Wwise ready 24bit Wav file.
                    else if (fileType == FileType.WWISE24WAV)
                    {
                        ConvertToWav24(filePath, monoFormat, monoProvider);
                    }
                    // Convert to a Wwise ready Tiny Wav file.
                    else if (fileType == FileType.WWISETINYWAV)
                    {
                        ConvertToTinyWav(filePath, monoFormat, monoProvider);
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is appended with no separator, so the path and the error run
                // together.
                _failedConversions.Add(filePath + ex.Message);
                _stereo2Mono.RemoveFileFromList(filePath);
            }
        }

        // Method for converting to a Tiny Wav File
        private void ConvertToTinyWav(string filePath, WaveFormat monoFormat, ISampleProvider monoProvider)
        {
            var outputFilePath = Path.Combine(Path.GetDirectoryName(filePath),
                Path.GetFileNameWithoutExtension(filePath) + _suffix + ".wav");

            using (var writer = new WaveFileWriter(outputFilePath, monoFormat))
            {
                // One second of samples per read, e.g. 48000 floats at 48 kHz mono.
                var buffer = new float[monoFormat.SampleRate * monoFormat.Channels];
                int samplesRead;

                // Use Format and Channels to determine sample size
                do
                {
                    // Read returns 0 at end of stream; that zero-length write is harmless and ends
                    // the loop.
                    samplesRead = monoProvider.Read(buffer, 0, buffer.Length);
                    writer.WriteSamples(buffer, 0, samplesRead);

                } while (samplesRead > 0);
            }

            _successfulConversions.Add(outputFilePath);
            _outputFilePath = outputFilePath;
        }

        // Method for converting to a Wav24 File
        private void ConvertToWav24(string filePath, WaveFormat monoFormat, ISampleProvider monoProvider)
        {
            var outputFilePath = Path.Combine(Path.GetDirectoryName(filePath),
                Path.GetFileNameWithoutExtension(filePath) + _suffix + ".wav");

            // 24Bit Ready Wav File
            var bitDepth24 = new WaveFormat(monoFormat.SampleRate, 24, monoFormat.Channels);

            using (var writer = new WaveFileWriter(outputFilePath, bitDepth24))
            {
                var buffer = new float[monoFormat.SampleRate * monoFormat.Channels];
                int samplesRead;

                do
                {
                    samplesRead = monoProvider.Read(buffer, 0, buffer.Length);
                    writer.WriteSamples(buffer, 0, samplesRead);

                } while (samplesRead > 0);
            }

            _successfulConversions.Add(outputFilePath);
            _outputFilePath = outputFilePath;
        }

        // Method for converting to a Wav16 File
        private void ConvertToWav16(string filePath, WaveFormat monoFormat, ISampleProvider monoProvider)
        {
            var outputFilePath = Path.Combine(Path.GetDirectoryName(filePath),
                Path.GetFileNameWithoutExtension(filePath) + _suffix + ".wav");

            // 16Bit Ready Wav
            var bitDepth16 = new WaveFormat(monoFormat.SampleRate, 16, monoFormat.Channels);

            using (var writer = new WaveFileWriter(outputFilePath, bitDepth16))
            {
                var buffer = new float[monoFormat.SampleRate * monoFormat.Channels];
                int samplesRead;

                do
                {
                    samplesRead = monoProvider.Read(buffer, 0, buffer.Length);
                    writer.WriteSamples(buffer, 0, samplesRead);

                } while (samplesRead > 0);
            }

            _successfulConversions.Add(outputFilePath);
            _outputFilePath = outputFilePath;
        }

        // Method for converting to a Mp3 File
        private void ConvertToMp3(string filePath)
        {
            // The temporary name is fixed and ignores the suffix, so an existing file of that name
            // is overwritten and then deleted.
            var tempOutputFilePath = Path.Combine(Path.GetDirectoryName(filePath),
            Path.GetFileNameWithoutExtension(filePath) + "_mono_TEMP.wav");

            var outputFilePath = Path.Combine(Path.GetDirectoryName(filePath),
            Path.GetFileNameWithoutExtension(filePath) + _suffix + ".mp3");


            // The mono mix is written to disk first and read back for the MP3 encoder.
            ConvertToTemporaryWav(filePath, tempOutputFilePath);

            try
            {
                using (var reader = new AudioFileReader(tempOutputFilePath))
                {
                    // Bit rate in bits per second, so 192000 means 192 kbps.
                    MediaFoundationEncoder.EncodeToMp3(reader, outputFilePath, 192000);
                }
            }
            finally
            {
                // Deleted even when encoding throws, so no temporary WAV stays beside the input.
                File.Delete(tempOutputFilePath);
            }

            _outputFilePath = outputFilePath;
            _successfulConversions.Add(outputFilePath);
        }

        // Method for converting to a Wav File (but only used to make temp files for MP3 compression)
        private void ConvertToTemporaryWav(string inputFilePath, string outputFilePath)
        {
            using (var reader = new AudioFileReader(inputFilePath))
            {
                // Define the format for the mono WAV file
                var monoFormat = new WaveFormat(reader.WaveFormat.SampleRate, 1);

                // Define a mono sample provider
                var monoProvider = new StereoToMonoSampleProvider(reader.ToSampleProvider());

                using (var writer = new WaveFileWriter(outputFilePath, monoFormat))
                {
                    // The buffer is sized from the stereo input, so it holds two seconds of mono
                    // samples per read.
                    var buffer = new float[reader.WaveFormat.SampleRate * reader.WaveFormat.Channels];
                    int samplesRead;

                    do
                    {
                        samplesRead = monoProvider.Read(buffer, 0, buffer.Length);
                        writer.WriteSamples(buffer, 0, samplesRead);

                    } while (samplesRead > 0);
                }
            }
        }

        /// <summary>
        /// Null after any conversion that called ResetFileData.
        /// </summary>
        public string GetOutputFilePath()
        {
            return _outputFilePath;
        }

        /// <summary>
        /// Returns the live list, not a copy, so ResetConvert empties what callers hold.
        /// </summary>
        public List<string> GetSuccesfulConversions()
        {
            return _successfulConversions;
        }

        public List<string> GetFailedConversions()
        {
            return _failedConversions;
        }

        private void ResetFileData()
        {
            _outputFilePath = null;
            _suffix = null;
        }

        /// <summary>
        /// Call between batches so results from an earlier run are not reported again.
        /// </summary>
        public void ResetConvert()
        {
            _successfulConversions.Clear();
            _failedConversions.Clear();

            ResetFileData();
        }
    }
}
