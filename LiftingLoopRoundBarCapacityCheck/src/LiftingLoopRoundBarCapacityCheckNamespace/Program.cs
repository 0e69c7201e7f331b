using System;
using System.Windows.Forms;

namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    /// <summary>
    /// Entry point that opens the lifting loop capacity check form on a single-threaded apartment
    /// thread, as Windows Forms requires.
    /// </summary>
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
            Application.Run(new LiftingLoopRoundBarCapacityCheck());
        }
    }
}
