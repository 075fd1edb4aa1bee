/*
 * Applies the standard WinForms visual style and text rendering defaults.
 */
namespace Stereo2Mono;

static class ApplicationConfiguration
{
    public static void Initialize()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
    }
}
