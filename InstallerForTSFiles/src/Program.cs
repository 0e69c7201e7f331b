using System;
using System.Windows.Forms;

namespace InstallerForTSFiles
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. Without arguments the form waits for the user's
        /// folders and the accept button. With the Tekla Structures installation folder and the
        /// environments folder as arguments the installer runs in silent mode: it installs into
        /// every environment found there without showing the form.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            MainForm oMainForm = new MainForm(args);
            if (oMainForm.SilentMode)
            {
                oMainForm.Install();
            }
            else
            {
                Application.Run(oMainForm);
            }
        }
    }
}
