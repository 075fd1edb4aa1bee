/*
 * Builds the end-of-run summary text and shows or closes a loading window. Only one popup is
 * tracked: each show replaces the stored reference, so hide must come after a show and before the
 * next show.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Stereo2Mono
{
    public class PopupManager
    {
        private LoadingPopup _loadingPopup;

        /*
         *  Combines successful and failed messages into a readable output for use in a message popup 
         */
        public string DisplayCompleteMessage(List<string> failedMessages, List<string> successMessages)
        {
            // An empty list joins to an empty string, so both headings still appear with nothing
            // listed under them.
            var successful = string.Join("\n", successMessages);
            var failed = string.Join("\n", failedMessages);

            // Combine error messages
            return "Failed Tasks:\n\n" + failed + "\n\n" + "Successful Tasks:\n\n" + successful;
        }

        public void ShowLoadingPopUp()
        {
            _loadingPopup = new LoadingPopup();
            _loadingPopup.StartPosition = FormStartPosition.CenterScreen;

            _loadingPopup.Show();
        }

        public void HideLoadingPopUp()
        {
            _loadingPopup.Close();
            _loadingPopup.Dispose();
        }
    }
}
