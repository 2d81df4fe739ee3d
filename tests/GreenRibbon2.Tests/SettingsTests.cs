/*
 * Tests saving and reloading settings, refusal of a made-up licence key, and the Cancel and OK
 * paths of the options dialog. Every test runs inside KeepSettings, which snapshots the settings
 * file bytes and swaps Config.Instance for a clone, so a test may change, save or null it freely;
 * both are restored afterwards. Footer and Copy find the dialog footer and the edited settings
 * object by control name, and Footer is shared with other test classes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.ControlsLib;
using GreenRibbon2.LicenseManager;
using GreenRibbon2.View;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class SettingsTests
    {
        private static readonly string SettingsFile = Path.Combine(Config.SETTINGS_DIR, "settings.xml");

        /// <summary>
        /// Runs body on a copy of the settings; the settings file and Config.Instance are put back after.
        /// </summary>
        internal static void KeepSettings(Action body)
        {
            // null records that no settings file existed, so the finally block deletes any file
            // the body created instead of writing one back.
            byte[] saved = File.Exists(SettingsFile) ? File.ReadAllBytes(SettingsFile) : null;
            Config before = Config.Instance;
            // Edits made during body land on the clone, and the original reference is put back
            // untouched at the end.
            Config.Instance = before.Clone();
            try
            {
                body();
            }
            finally
            {
                if (saved != null)
                    File.WriteAllBytes(SettingsFile, saved);
                else
                    File.Delete(SettingsFile);
                Config.Instance = before;
            }
        }

        internal static DialogFooterControl Footer(Form f)
        {
            // Find searches nested controls too; indexing the result throws if no control has that
            // name.
            return (DialogFooterControl)f.Controls.Find("dialogFooterControl1", true)[0];
        }

        [Fact]
        public void SavedSettingsAreReadBackAndNoFileGivesDefaults()
        {
            KeepSettings(() =>
            {
                // With the file gone and the instance cleared, the next read of Config.Instance is
                // expected to build defaults: font size 30 and rendering optimization on.
                File.Delete(SettingsFile);
                Config.Instance = null;
                Assert.Equal(30, Config.Instance.DefaultFontSize);
                Assert.True(Config.Instance.OptimizeRendering);

                Config c = Config.Instance;
                c.GraphicsDirectory = "/tmp/grafiken";
                c.LeftOffset = 1.5f;
                c.AutoFontAdjustment = AutoFontAdjustMode.Compressed;
                c.OptimizeRendering = false;
                // Umlauts check that non-ASCII text survives the trip through the file.
                c.CompanyName = "Gärtnerei Müller";
                c.Width = 900;
                c.Save();
                // Clearing the instance after Save forces the next read to load the file, so
                // NotSame proves a reload and not the cached object.
                Config.Instance = null;
                Config read = Config.Instance;
                Assert.NotSame(c, read);
                Assert.Equal("/tmp/grafiken", read.GraphicsDirectory);
                Assert.Equal(1.5f, read.LeftOffset);
                Assert.Equal(AutoFontAdjustMode.Compressed, read.AutoFontAdjustment);
                Assert.False(read.OptimizeRendering);
                Assert.Equal("Gärtnerei Müller", read.CompanyName);
                Assert.Equal(900, read.Width);
            });
        }

        [Fact]
        public void LicenceIsRefusedSoTheEditionIsATestVersion()
        {
            KeepSettings(() =>
            {
                Config.Instance.CompanyName = "Gärtnerei Müller";
                Config.Instance.LicenseKey = "ABCD-1234-EFGH";
                // The key is made up, so IsLicenseValid is expected to refuse it and
                // EditionManager to fall back to non-registered mode.
                Assert.False(new Lm().IsLicenseValid());
                Assert.True(new EditionManager().NonRegisteredMode);
            });
        }

        [Fact]
        public void OptionsCancelKeepsSettingsAndOkSavesThem()
        {
            KeepSettings(() =>
            {
                Config current = Config.Instance;
                int undo = current.MaxUndoItems;
                using (frmOptions frm = new frmOptions())
                {
                    // The dialog edits a copy held by the property grid; on Cancel the test
                    // expects Config.Instance to stay the same object with the old value.
                    Fixture.WhenDialogShows(f => { Copy(f).MaxUndoItems = undo + 7; Footer(f).CancelButton.PerformClick(); });
                    Assert.Equal(DialogResult.Cancel, frm.ShowDialog());
                }
                Assert.Same(current, Config.Instance);
                Assert.Equal(undo, Config.Instance.MaxUndoItems);

                using (frmOptions frm = new frmOptions())
                {
                    // On OK the new value is expected on the current instance and again after
                    // clearing it, which shows OK also writes the settings file.
                    Fixture.WhenDialogShows(f => { Copy(f).MaxUndoItems = undo + 7; Footer(f).OkButton.PerformClick(); });
                    Assert.Equal(DialogResult.OK, frm.ShowDialog());
                }
                Assert.Equal(undo + 7, Config.Instance.MaxUndoItems);
                Config.Instance = null;
                Assert.Equal(undo + 7, Config.Instance.MaxUndoItems);
            });
        }

        private static Config Copy(Form options)
        {
            // The grid's SelectedObject is the Config copy the dialog edits; the cast throws if it
            // holds any other type.
            return (Config)((PropertyGrid)options.Controls.Find("propertyGrid1", true)[0]).SelectedObject;
        }
    }
}
