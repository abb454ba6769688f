using System;
using System.Windows.Forms;

namespace Id.TRIZ.Shell
{
    static class Program
    {
        /// <summary>
        /// The program's entry point: the main window, which also filters the application's messages.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmMain form = new frmMain(args);
            Application.AddMessageFilter(form);
            Application.Run(form);
        }
    }
}
