// Stand-in for NAudio's MediaFoundationApi, which starts Windows' Media Foundation: these machines
// have none, and the stand-in AudioFileReader and MediaFoundationEncoder do not need it.
namespace NAudio.MediaFoundation
{
    public static class MediaFoundationApi
    {
        /// <summary>
        /// Nothing to start here.
        /// </summary>
        public static void Startup()
        {
        }
    }
}
