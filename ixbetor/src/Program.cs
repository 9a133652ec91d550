/*
 * Starts the Windows Forms app: writes a default settings file if none exists, reads options and
 * creates the default save folder, initializes app-wide objects, starts an update download on a
 * thread-pool thread, then runs the MainBar form. Each setup step catches its own exceptions and
 * shows a message box, so startup continues after such a failure.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Threading;

using ixbetor.Util;
using ixbetor.ObjectModel;
using ixbetor.UI;

namespace ixbetor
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

            // Runs before CreateAppFolders so the settings file already exists when ReadOptions is
            // called.
            WriteSettingsFile();

            CreateAppFolders();//necessary create required folders

            _App.Initialize();
            VideoDownloader.Initialize();

            // Queued rather than called inline so the download does not delay showing the main
            // form.
            ThreadPool.QueueUserWorkItem(new WaitCallback(CheckUpdates));

            Application.Run(new MainBar());
        }

        /// <summary>
        /// Runs on a thread-pool thread alongside the UI; catching every exception here keeps a
        /// failed download from ending the process.
        /// </summary>
        private static void CheckUpdates(object state)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                    webClient.DownloadFile(new Uri(IxbetorConstants.GrabTubeUpdateUrl), IxbetorConstants.GrabTubeUpdateFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Update check failed.\r\n" + ex.Message, "Warning");
            }
        }

        private static void CreateAppFolders()
        {
            try
            {
                Options.Instance.ReadOptions();
                if (!System.IO.Directory.Exists(Options.Instance.DefaultSaveFolder))
                {
                    System.IO.Directory.CreateDirectory(Options.Instance.DefaultSaveFolder);
                }
            }
            catch (UnauthorizedAccessException uaEx)
            {
                MessageBox.Show("Unable to create data folders. Access Denied. \r\n" + uaEx.Message);
            }
            catch (Exception ex)
            {
                MessageBox.Show("CreateAppFolders failed. \r\n" + ex.Message);
            }

        }

        private static void WriteSettingsFile()
        {
            try
            {
                string gtSettingsFile = IxbetorConstants.SettingsFile;

                // An existing file is never overwritten, so only a missing file gets these four
                // comma-separated default lines.
                if (!System.IO.File.Exists(gtSettingsFile))
                {
                    using (System.IO.StreamWriter gtSettingsFileIO = new System.IO.StreamWriter(gtSettingsFile))
                    {
                        gtSettingsFileIO.WriteLine("savefolder,SystemDrive\\GrabTube");
                        gtSettingsFileIO.WriteLine("convformat,Fmt_mov");
                        gtSettingsFileIO.WriteLine("deleteflv,false");
                        gtSettingsFileIO.WriteLine("defres,Res_DEFAULT");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to create GrabTubeSettings.txt in MyDocuments folder\r\n" + ex.Message);

            }
        }
    }
}
