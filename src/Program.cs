/*
 * Starts the Windows Forms application: when the OS major version is 6 or above it declares the
 * process DPI aware, then applies visual styles and runs frmLoading as the main form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace TSxpress
{
    static class Program
    {
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            /////Core
            if (Environment.OSVersion.Version.Major >= 6) SetProcessDPIAware();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmLoading());
        }
    }
}
