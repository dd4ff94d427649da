using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace RFLauncher
{
    /// <summary>
    /// Updates the client files in the launcher's folder from the update server (setting
    /// UpdateUrl). The server's filelist.txt holds one "md5  relative/path" line a file, as md5sum
    /// writes them, and serves each listed file below the same address.
    /// </summary>
    public class SimpleUpdater
    {
        private string updateUrl = ConfigurationManager.AppSettings["UpdateUrl"];
        private string clientPath = Application.StartupPath;
        private List<string> modifiedFiles = new List<string>();
        private List<string> downloadedFiles = new List<string>();

        /// <summary>
        /// Writes debug_arquivos.txt in the launcher's folder: a line for each file below it, in
        /// the format of the server's list.
        /// </summary>
        public void DebugAllFiles()
        {
            var lines = Directory.GetFiles(clientPath, "*", SearchOption.AllDirectories)
                .Select(file => $"{ComputeMD5(file)}  {file.Substring(clientPath.Length + 1).Replace(Path.DirectorySeparatorChar, '/')}")
                .ToList();
            File.WriteAllLines(Path.Combine(clientPath, "debug_arquivos.txt"), lines);
        }

        /// <summary>
        /// Downloads the server's list and keeps each listed file that is missing here or whose MD5
        /// differs. Throws when the server cannot be reached.
        /// </summary>
        public bool CheckForUpdates()
        {
            modifiedFiles.Clear();

            using (var client = new WebClient { Encoding = Encoding.UTF8 })
            {
                string list = client.DownloadString(updateUrl + "filelist.txt");
                foreach (string line in list.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int spaceIndex = line.IndexOf(' ');
                    if (spaceIndex > 0)
                    {
                        string hash = line.Substring(0, spaceIndex);
                        string file = line.Substring(spaceIndex + 1).TrimStart(' ', '*');
                        string localFile = GetLocalPath(file);

                        if (!File.Exists(localFile) || !string.Equals(ComputeMD5(localFile), hash, StringComparison.OrdinalIgnoreCase))
                            modifiedFiles.Add(file);
                    }
                }
            }

            return modifiedFiles.Count > 0;
        }

        /// <summary>
        /// The relative paths that the last CheckForUpdates found modified.
        /// </summary>
        public List<string> GetModifiedFiles()
        {
            return modifiedFiles;
        }

        /// <summary>
        /// Downloads the file into a temporary file beside its target, reporting its progress to
        /// status. On any error the temporary file is removed and false returned.
        /// </summary>
        public bool DownloadFile(string file, Action<string> status)
        {
            string tempFile = GetLocalPath(file) + ".tmp";

            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(tempFile));

                using (WebResponse response = WebRequest.Create(updateUrl + file).GetResponse())
                using (Stream input = response.GetResponseStream())
                using (FileStream output = File.Create(tempFile))
                {
                    byte[] buffer = new byte[81920];
                    long received = 0;
                    int read;

                    while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        output.Write(buffer, 0, read);
                        received += read;
                        long percent = response.ContentLength > 0 ? received * 100 / response.ContentLength : 100;
                        status($"Baixando {Path.GetFileName(file)}: {percent}%");
                    }
                }

                downloadedFiles.Add(file);
                return true;
            }
            catch (Exception)
            {
                if (File.Exists(tempFile))
                    File.Delete(tempFile);
                return false;
            }
        }

        /// <summary>
        /// Moves each file downloaded in this run over its target, so a failed download never
        /// leaves a half-written client file.
        /// </summary>
        public void CompleteUpdate()
        {
            foreach (string file in downloadedFiles)
            {
                string localFile = GetLocalPath(file);
                if (File.Exists(localFile))
                    File.Delete(localFile);
                File.Move(localFile + ".tmp", localFile);
            }

            downloadedFiles.Clear();
        }

        private string GetLocalPath(string file)
        {
            return Path.Combine(clientPath, file.Replace('/', Path.DirectorySeparatorChar));
        }

        private static string ComputeMD5(string file)
        {
            using (var md5 = MD5.Create())
            using (var stream = File.OpenRead(file))
            {
                return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
