using System;
using System.Windows.Forms;

namespace TelvaRix.Desktop
{
    static class Program
    {
        /// <summary>
        /// TelvaRix.exe [--checkmark FILE] [--accounts FILE] [--checklist FILE]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(args));
        }
    }
}
