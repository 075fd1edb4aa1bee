/*
 * Wait window showing the logo and a loading label, laid out by InitializeComponent.
 */
namespace Stereo2Mono
{
    public partial class LoadingPopup : System.Windows.Forms.Form
    {
        public LoadingPopup()
        {
            InitializeComponent();
        }
    }
}
