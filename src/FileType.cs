namespace Stereo2Mono;

/// <summary>
/// The numeric order matches the GetFileType index mapping. The Wwise entries must come after MP3
/// for the "&gt; 3" check.
/// </summary>
public enum FileType
{
    WAV16,
    WAV24,
    WAVTINY,
    MP3,
    WWISE16WAV,
    WWISE24WAV,
    WWISETINYWAV
}
