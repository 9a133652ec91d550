/*
 * Holds one shared settings object whose public fields start at defaults, which ReadOptions
 * overwrites from the settings file and SaveOptions writes back as one key,value line per setting.
 * Enums are stored by member name, so ReadOptions parses back what SaveOptions writes. Unknown
 * keys and lines without a comma are skipped.
 */
using System;
using System.IO;
using ixbetor.Util;

namespace ixbetor.ObjectModel
{
    /// <summary>
    /// The user's settings, read from and saved to IxbetorConstants.SettingsFile as "key,value"
    /// lines, the same lines Program.WriteSettingsFile writes on first launch.
    /// </summary>
    public class Options
    {
        private static Options instance = new Options();

        public static Options Instance
        {
            get { return instance; }
        }

        public string DefaultSaveFolder = IxbetorConstants.VidFolder;
        public ConvFormats DefaultConversionFormat = ConvFormats.Fmt_mov;
        public bool DeleteFlv = false;
        public Resolutions DefaultResolution = Resolutions.Res_DEFAULT;

        /// <summary>
        /// The file extension of the default format; no conversion keeps the downloaded "flv".
        /// </summary>
        public string DefaultConversionFormatString
        {
            get { return FormatExtension(DefaultConversionFormat); }
        }

        public static string FormatExtension(ConvFormats format)
        {
            // Format names carry a four-character prefix that Substring(4) strips: Fmt_mov gives
            // "mov", Fmt_3gp gives "3gp".
            return format == ConvFormats.Fmt_None ? "flv" : format.ToString().Substring(4);
        }

        /// <summary>
        /// The word SystemDrive in the save folder stands for IxbetorConstants.SysDrv.
        /// </summary>
        public void ReadOptions()
        {
            // Throws if the file is missing; a key the file lacks keeps its current value.
            foreach (string line in File.ReadAllLines(IxbetorConstants.SettingsFile))
            {
                // Splitting into at most two parts keeps later commas in the value, so a folder
                // path containing a comma stays whole.
                string[] values = line.Split(new char[] { ',' }, 2);
                if (values.Length < 2)
                    continue;
                switch (values[0])
                {
                    case "savefolder":
                        // Backslashes become the platform's separator, so a path written with
                        // backslashes also works where the separator is a slash.
                        DefaultSaveFolder = values[1].Replace("SystemDrive", IxbetorConstants.SysDrv).Replace('\\', Path.DirectorySeparatorChar);
                        break;
                    case "convformat":
                        // Enum.Parse throws on a name not in ConvFormats, which stops reading the
                        // remaining lines.
                        DefaultConversionFormat = (ConvFormats)Enum.Parse(typeof(ConvFormats), values[1]);
                        break;
                    case "deleteflv":
                        DeleteFlv = Convert.ToBoolean(values[1]);
                        break;
                    case "defres":
                        DefaultResolution = (Resolutions)Enum.Parse(typeof(Resolutions), values[1]);
                        break;
                }
            }
        }

        public void SaveOptions()
        {
            // The StreamWriter truncates the file, so each save rewrites every setting.
            using (StreamWriter gtSettingsFileIO = new StreamWriter(IxbetorConstants.SettingsFile))
            {
                gtSettingsFileIO.WriteLine("savefolder," + DefaultSaveFolder);
                gtSettingsFileIO.WriteLine("convformat," + DefaultConversionFormat);
                gtSettingsFileIO.WriteLine("deleteflv," + DeleteFlv);
                gtSettingsFileIO.WriteLine("defres," + DefaultResolution);
            }
        }
    }
}
