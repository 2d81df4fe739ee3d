using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.View;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GreenRibbon2.Tests
{
    /// <summary>
    /// What the program's start sets up, and a way to answer its modal dialogs.
    /// </summary>
    public static class Fixture
    {
        /// <summary>
        /// The main window, shown as the program shows it; the test-version notice is answered.
        /// </summary>
        public static Basic_frmMain ShowMainForm()
        {
            if (Program.DbgWin == null)
            {
                Program.DbgWin = new frmDebug();
                Program.StartForm = new frmStart();
            }
            UndoManager.GetInstance().Reset();
            Basic_frmMain form = new Basic_frmMain();
            Answer(DialogResult.OK);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Answers the next modal dialog that opens: calls answer with it once it shows.
        /// </summary>
        public static void WhenDialogShows(Action<Form> answer)
        {
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (f.Modal && f.Visible)
                    {
                        timer.Stop();
                        timer.Dispose();
                        answer(f);
                        return;
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// Closes the next modal dialog (a message box, for instance) with that result.
        /// </summary>
        public static void Answer(DialogResult result)
        {
            WhenDialogShows(f => f.DialogResult = result);
        }

        private static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms)
                yield return f;
        }
    }
}
