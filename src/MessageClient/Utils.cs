using System;
using System.IO;

namespace GreenRibbon2.MessageClient
{
    /// <summary>
    /// Writes the program's info log.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Appends a line to the info log in the settings folder.
        /// </summary>
        public static void LogInfo(string text)
        {
            Directory.CreateDirectory(Config.SETTINGS_DIR);
            File.AppendAllText(Path.Combine(Config.SETTINGS_DIR, "info.log"), DateTime.Now + " " + text + Environment.NewLine);
        }
    }
}
