/*
 * Drives the main window through its key handling and checks four things: the unsaved-changes
 * question on New and on quit, the debug window following the clicked ribbon half, the text editor
 * call with the current file, and the update offered at start. Keys reach the form through
 * MiddleBarTests.Key. Modal dialogs are answered either by Fixture callbacks, one per dialog in
 * the order they open, or by the AnswerAllWithOk timer. Small shell scripts written by Script are
 * put on PATH or into the config so the window runs them, and WaitForFile reads what they write.
 * Settings and PATH are restored by KeepSettings or finally blocks, so later tests start from the
 * same state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.View;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class MainWindowTests
    {
        /// <summary>
        /// Adds one more text element to the left half and marks it changed, so the next New or
        /// quit has unsaved changes to ask about. Each call adds an element: after the second call
        /// below the half holds two, and New with No clears both.
        /// </summary>
        static void MakeDirty()
        {
            MiddleBarTests.AddText(RibbonPanel.LeftRibbon, "Ruhe");
            RibbonPanel.LeftRibbon.IsDirty = true;
        }

        /// <summary>
        /// An executable shell script in a new temporary folder.
        /// </summary>
        static string Script(string name, string body)
        {
            // The random folder name keeps runs apart and lets the caller delete the whole folder
            // afterwards. The script keeps the given name, so PATH lookups find it by that name.
            string dir = Path.Combine(Path.GetTempPath(), "h10-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name);
            File.WriteAllText(file, "#!/bin/sh\n" + body + "\n");
            // chmod is waited for before returning, so the script is already executable when a
            // test starts it.
            Process.Start("chmod", "+x " + file).WaitForExit();
            return file;
        }

        /// <summary>
        /// Polls every 100 ms for up to 50 tries, about five seconds, then waits 100 ms more so a
        /// writer that has just created the file can finish. If the file never appears, ReadAllText
        /// throws FileNotFoundException and the test fails.
        /// </summary>
        static string WaitForFile(string file)
        {
            for (int i = 0; i < 50 && !File.Exists(file); i++)
                Thread.Sleep(100);
            Thread.Sleep(100);
            return File.ReadAllText(file);
        }

        /// <summary>
        /// Answers every modal dialog with OK and notes its title, until disposed.
        /// </summary>
        static System.Windows.Forms.Timer AnswerAllWithOk(List<string> titles)
        {
            // A Windows Forms timer ticks on the UI thread, so it keeps firing while a modal
            // dialog runs its own message loop and can set that dialog's result.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Only one dialog is answered per tick. The DialogResult.None check skips a dialog
                // that was answered but has not closed yet, so its title is not noted twice.
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible && f.DialogResult == DialogResult.None)
                    {
                        titles.Add(f.Text);
                        f.DialogResult = DialogResult.OK;
                        return;
                    }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void UnsavedChangesAreAskedForOnNewAndOnQuit()
        {
            SettingsTests.KeepSettings(() =>
            {
                using (var form = Fixture.ShowMainForm())
                {
                    Ribbon l = RibbonPanel.LeftRibbon;
                    MakeDirty();
                    // Cancel on the unsaved-changes question must leave the element and the dirty
                    // state as they were.
                    Fixture.Answer(DialogResult.Cancel);
                    MiddleBarTests.Key(form, Keys.Control | Keys.N);
                    Assert.Equal(1, l.Elements.Count);
                    Assert.True(RibbonPanel.IsDirty);

                    // Yes saves; a design without a file goes to Save As.
                    string saveTitle = null;
                    // The first handler answers the question with Yes and only then registers the
                    // second handler, so the Save As dialog that follows gets its own answer.
                    Fixture.WhenDialogShows(f =>
                    {
                        f.DialogResult = DialogResult.Yes;
                        Fixture.WhenDialogShows(g => { saveTitle = g.Text; g.DialogResult = DialogResult.Cancel; });
                    });
                    MiddleBarTests.Key(form, Keys.Control | Keys.N);
                    Assert.NotNull(saveTitle);
                    // A title different from the question's proves that a second dialog opened,
                    // rather than the same question being seen twice.
                    Assert.NotEqual(StringRes.MainForm_RibbonChanged, saveTitle);
                    // Save As was cancelled, so nothing is saved and New does not go on.
                    Assert.Equal(1, l.Elements.Count);
                    Assert.True(RibbonPanel.IsDirty);

                    MakeDirty();
                    // No discards the changes: New goes on, empties the left half and clears the
                    // dirty state.
                    Fixture.Answer(DialogResult.No);
                    MiddleBarTests.Key(form, Keys.Control | Keys.N);
                    Assert.Equal(0, l.Elements.Count);
                    Assert.False(RibbonPanel.IsDirty);

                    MakeDirty();
                    Fixture.Answer(DialogResult.Cancel);
                    // F10 quits; Cancel on the question keeps the window open and visible.
                    MiddleBarTests.Key(form, Keys.F10);
                    Assert.False(form.IsDisposed);
                    Assert.True(form.Visible);

                    Fixture.Answer(DialogResult.No);
                    // No lets the close go through, so the form ends up disposed.
                    form.Close();
                    Assert.True(form.IsDisposed);
                }
            });
        }

        [Fact]
        public void DebugWindowShowsTheClickedHalf()
        {
            using (var form = Fixture.ShowMainForm())
            {
                try
                {
                    Assert.True(MiddleBarTests.Key(form, Keys.Control | Keys.Shift | Keys.D));
                    Assert.True(Program.DbgWin.Visible);
                    // OnClick is protected, so it is called by reflection to click each half
                    // without real mouse messages.
                    MethodInfo click = typeof(Ribbon).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                    click.Invoke(RibbonPanel.RightRibbon, new object[] { EventArgs.Empty });
                    Assert.Same(RibbonPanel.RightRibbon, Program.DbgWin.DebugObject);
                    click.Invoke(RibbonPanel.LeftRibbon, new object[] { EventArgs.Empty });
                    Assert.Same(RibbonPanel.LeftRibbon, Program.DbgWin.DebugObject);
                }
                finally
                {
                    // DbgWin is shared through Program, so it is hidden even when an assertion
                    // fails, keeping it out of other tests.
                    Program.DbgWin.Hide();
                }
            }
        }

        [Fact]
        public void TextEditorGetsTheCurrentFileAsOneArgument()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            string output = Path.Combine(Path.GetTempPath(), "h10-notepad-" + Guid.NewGuid().ToString("N"));
            // The script writes its argument count and first argument with a "|" between them. The
            // assertion can then tell that the file name arrives as exactly one argument, even if
            // it contains spaces.
            string notepad = Script("notepad", "printf '%s|%s' \"$#\" \"$1\" > " + output);
            try
            {
                // Putting the script folder first on PATH, with the Unix ":" separator, makes the
                // window find this script under the name notepad before any other.
                Environment.SetEnvironmentVariable("PATH", Path.GetDirectoryName(notepad) + ":" + path);
                using (var form = Fixture.ShowMainForm())
                {
                    MiddleBarTests.Key(form, Keys.Control | Keys.N);
                    Assert.True(MiddleBarTests.Key(form, Keys.Control | Keys.Shift | Keys.X));
                    // After Ctrl+N the current file is the new design's default name, so the
                    // expected output is "1|" followed by that name.
                    Assert.Equal("1|" + StringRes.MainForm_Newdesign, WaitForFile(output));
                }
            }
            finally
            {
                // Runs even when an assertion fails: PATH is restored, and the script folder and
                // output file are removed.
                Environment.SetEnvironmentVariable("PATH", path);
                Directory.Delete(Path.GetDirectoryName(notepad), true);
                File.Delete(output);
            }
        }

        [Fact]
        public void UpdateIsOfferedAtStartAndStarted()
        {
            // "$0.ran" is the script's own path plus ".ran", so the test knows which file proves
            // that the script ran.
            string update = Script("update.sh", "echo started > \"$0.ran\"");
            List<string> titles = new List<string>();
            try
            {
                SettingsTests.KeepSettings(() =>
                {
                    Config.Instance.UpdateToInstall = update;
                    // The main form needs these shared windows. They are made only when no earlier
                    // start left them, and the finally block below clears DbgWin for the same
                    // reason.
                    if (Program.DbgWin == null)
                    {
                        Program.DbgWin = new frmDebug();
                        Program.StartForm = new frmStart();
                    }
                    using (var form = new Basic_frmMain())
                    using (AnswerAllWithOk(titles))
                    {
                        form.Show();
                        // DoEvents lets the form's start-up handling run. That handling offers the
                        // update, and the timer answers the offer with OK.
                        Application.DoEvents();
                        Assert.Equal("started\n", WaitForFile(update + ".ran"));
                    }
                    // The setting is cleared once the update has started, so the next start does
                    // not offer it again.
                    Assert.Equal("", Config.Instance.UpdateToInstall);
                });
                // Started, the update ends the start: the test-version notice does not come.
                Assert.Equal(new[] { StringRes.MainForm_TitleUpdateAvailable }, titles);
                Assert.True(new EditionManager().NonRegisteredMode);
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(update), true);
                // Application.Exit closed the splash and debug windows: the next start makes new ones.
                Program.DbgWin = null;
            }
        }
    }
}
