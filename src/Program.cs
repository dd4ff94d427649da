using System;
using System.Windows.Forms;

namespace RFLauncher
{
    /// <summary>
    /// Entry point: runs the launcher's main window.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
