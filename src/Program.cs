using System;
using System.Windows.Forms;

namespace Stereo2Mono
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // To customize application configuration such as set high DPI settings or default font,
            // see https://aka.ms/applicationconfiguration.
            ApplicationConfiguration.Initialize();
            // The main form is the StereoToMono window that owns the Converter, and closing it
            // ends the application.
            Application.Run(new StereoToMono());
        }
    }
}
