/*
 * Starts the program: creates the splash and debug windows, runs the main window, then saves the
 * configuration.
 */
using System;
using System.Windows.Forms;

using GreenRibbon2.View;

namespace GreenRibbon2
{
    static class Program
    {
        /// <summary>
        /// The splash window.
        /// </summary>
        public static frmStart StartForm;

        /// <summary>
        /// The debug window (Ctrl+Shift+D).
        /// </summary>
        public static frmDebug DbgWin;

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for clipboard and common dialogs.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            StartForm = new frmStart();
            DbgWin = new frmDebug();
            Application.Run(new Basic_frmMain());
            // Runs only after the main window closes and Run returns.
            Config.Instance.Save();
        }
    }
}
