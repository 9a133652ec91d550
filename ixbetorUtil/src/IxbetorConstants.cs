/*
 * Supplies shared locations (an update list URL, two files in the user's Personal folder, and a
 * chain of folders under the system drive) plus app-bar sizes and a queued-video counter. The file
 * and folder properties are rebuilt on every read, so a changed environment variable shows up on
 * the next access.
 */
using System;
using System.IO;
namespace ixbetor.Util
{
    public class IxbetorConstants
    {
        public static string GrabTubeUpdateUrl
        {
            get
            {
                return "http://updates.example/GrabTubeUpdateList.txt";
            }
        }
        public static string GrabTubeUpdateFile
        {
            get
            {
                // Resolves under the current user's Personal (Documents) folder, so each Windows
                // user gets a separate copy.
                return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GrabTubeUpdateList.txt");
            }
        }
        public static string SettingsFile
        {
            get
            {
                return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "GrabTubeSettings.txt");
            }
        }
        public static String SysDrv
        {
            get
            {
                // Yields a drive such as "C:". If the variable is unset the result is null, and
                // concatenation then makes the folder paths below start at the root of the current
                // drive.
                return System.Environment.GetEnvironmentVariable("SystemDrive");
            }
        }

        public static String AppFolder
        {
            get
            {
                return IxbetorConstants.SysDrv + @"\GrabTube";
            }
        }

        public static String AppDataFolder
        {
            get
            {
                // Joined with literal backslashes rather than Path.Combine. With SystemDrive "C:"
                // this is the application folder directly under C:\, and RSSFolder adds
                // \AppData\RSS below it.
                return IxbetorConstants.AppFolder + @"\AppData";
            }
        }

        public static String VidFolder
        {
            get
            {
                return IxbetorConstants.SysDrv + @"\GrabTube";
            }
        }

        public static String RSSFolder
        {
            get
            {
                return IxbetorConstants.AppDataFolder + @"\RSS";
            }
        }
        public static int APPBAR_WIDTH = 123;
        public static int APPBAR_HEIGHT = 33;
        /// <summary>
        /// Public mutable static, so every caller in the process reads and writes the same count,
        /// with no locking in this class.
        /// </summary>
        public static int _queuedVideos = 0;
        
    }
}
