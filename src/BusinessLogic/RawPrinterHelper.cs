using System.Diagnostics;
using System.IO;
using System.Text;

namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// Sends raw bytes to a printer queue, here through the CUPS spooler's raw mode.
    /// </summary>
    public static class RawPrinterHelper
    {
        /// <summary>
        /// Sends the text's bytes unchanged (one byte a character) to the printer.
        /// </summary>
        public static bool SendBytesStringToPrinter(string printerName, string text)
        {
            ProcessStartInfo psi = new ProcessStartInfo("lp", "-d \"" + printerName + "\" -o raw");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            using (Process lp = Process.Start(psi))
            {
                byte[] bytes = Encoding.GetEncoding(28591).GetBytes(text);
                Stream input = lp.StandardInput.BaseStream;
                input.Write(bytes, 0, bytes.Length);
                input.Close();
                lp.WaitForExit();
                return lp.ExitCode == 0;
            }
        }
    }
}
