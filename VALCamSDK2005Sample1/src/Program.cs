using System;
using System.Windows.Forms;

namespace VALCam_SDK_2005_Sample_1
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Form1's Load and FormClosed handlers start and shut down the camera hardware.
            Application.Run(new Form1());
        }
    }
}
