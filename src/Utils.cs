using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace GreenRibbon2
{
    /// <summary>
    /// Small helpers of the program.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// Appends the text to the error log in the settings folder.
        /// </summary>
        public static void ErrorMessageWriter(string text)
        {
            Directory.CreateDirectory(Config.SETTINGS_DIR);
            File.AppendAllText(Path.Combine(Config.SETTINGS_DIR, "error.log"), text + Environment.NewLine);
        }

        public static bool IsDesignMode(Control control)
        {
            return System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime || (control.Site != null && control.Site.DesignMode);
        }

        /// <summary>
        /// Rounds to an int; with roundUp false the value is rounded to the nearest int.
        /// </summary>
        public static int ToInt(double value, bool roundUp)
        {
            return roundUp ? (int)Math.Ceiling(value) : (int)Math.Round(value);
        }

        /// <summary>
        /// The index of the printer's default resolution in its PrinterResolutions, 0 when not found.
        /// </summary>
        public static int GetDefaultPrinterResolutionsIndex(string printerName)
        {
            PrinterSettings ps = new PrinterSettings();
            ps.PrinterName = printerName;
            PrinterResolution current = ps.DefaultPageSettings.PrinterResolution;
            for (int i = 0; i < ps.PrinterResolutions.Count; i++)
            {
                PrinterResolution r = ps.PrinterResolutions[i];
                if (r.Kind == current.Kind && r.X == current.X && r.Y == current.Y)
                    return i;
            }
            return 0;
        }
    }
}
