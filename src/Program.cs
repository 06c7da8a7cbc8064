using System;
using System.Windows.Forms;

namespace TalraVik
{
    static class Program
    {
        /// <summary>
        /// Starts the program with the MDI main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
