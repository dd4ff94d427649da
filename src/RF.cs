using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace RFLauncher
{
    /// <summary>
    /// Starts the game client: the executable named by the setting GameClient in the launcher's
    /// folder, with the username and the password as its two arguments.
    /// </summary>
    public class RF
    {
        public string Username { get; set; }
        public string Password { get; set; }

        /// <summary>
        /// Runs on its own thread (frmMain.btnStartGame_Click). A client that cannot be started is
        /// reported in a message box.
        /// </summary>
        public void Run()
        {
            try
            {
                Process.Start(new ProcessStartInfo
                {
                    FileName = Path.Combine(Application.StartupPath, ConfigurationManager.AppSettings["GameClient"]),
                    Arguments = $"\"{Username}\" \"{Password}\"",
                    WorkingDirectory = Application.StartupPath,
                    UseShellExecute = false
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Erro ao iniciar o jogo: {ex.Message}", "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
