/*
 * UI-level tests of ribbon designs: editing a design through the design dialog, reading a legacy
 * designs file on the first call, and drawing the preview rulers. The tests that change the
 * designs file save its bytes first and write them back in finally, so a failed assertion still
 * leaves the file as it was.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class DesignFormatTests
    {
        [Fact]
        public void EditedDesignIsSavedAndShapesBothHalves()
        {
            // A backup of the file that the edit will overwrite.
            byte[] designs = File.ReadAllBytes(RibbonDesign.DESIGNS_FILE);
            try
            {
                using (var main = Fixture.ShowMainForm())
                {
                    // The callback is registered before the button click, because the dialog is
                    // modal; it sets 600 × 400 mm with a top border of 33 and confirms with OK.
                    Fixture.WhenDialogShows(f =>
                    {
                        f.Controls.Find("txtDescription", true)[0].Text = "Kranzschleife";
                        ((NumericUpDown)f.Controls.Find("numHeight", true)[0]).Value = 600;
                        ((NumericUpDown)f.Controls.Find("numWidth", true)[0]).Value = 400;
                        ((NumericUpDown)f.Controls.Find("numBorderTop", true)[0]).Value = 33;
                        SettingsTests.Footer(f).OkButton.PerformClick();
                    });
                    ((Button)main.Controls.Find("btnDesign", true)[0]).PerformClick();

                    // After OK, the panel's design must be editable and carry the entered values.
                    RibbonDesign d = RibbonPanel.Instance.Design;
                    Assert.Equal(RibbonViewMode.EDITABLE, d.ViewMode);
                    Assert.Equal(new object[] { "Kranzschleife", 600, 400, 33 }, new object[] { d.Description, d.mmHeight, d.mmWidth, d.mmBorderTop });
                    // Reading the file again and taking the first entry checks that the edit was
                    // also saved there.
                    RibbonDesign read = RibbonDesign.GetDesigns()[0];
                    Assert.Equal(new object[] { "Kranzschleife", 600, 400, 33 }, new object[] { read.Description, read.mmHeight, read.mmWidth, read.mmBorderTop });
                    // Pending messages are processed so that both halves have been laid out for
                    // the new size before they are measured.
                    Application.DoEvents();
                    // 600 / 400 gives a ratio of 1.5; the range 1.45 to 1.55 allows for
                    // whole-pixel sizes.
                    foreach (Ribbon r in new[] { RibbonPanel.LeftRibbon, RibbonPanel.RightRibbon })
                        Assert.InRange((float)r.Parent.Height / r.Parent.Width, 1.45f, 1.55f);
                }
            }
            finally
            {
                File.WriteAllBytes(RibbonDesign.DESIGNS_FILE, designs);
            }
        }

        [Fact]
        public void OnlyALegacyDesignsFileIsReadAtTheFirstCall()
        {
            // The legacy file name is a private static field, so it is read through reflection.
            string legacy = (string)typeof(RibbonDesign).GetField("OLD_DESIGNS_FILE1", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            byte[] designs = File.ReadAllBytes(RibbonDesign.DESIGNS_FILE);
            try
            {
                // One semicolon-separated design; only the first three values are asserted.
                File.WriteAllText(legacy, "Alte Schleife;900;150;10;10;25;50\n");
                // With the current file gone, GetDesigns has to fall back to the legacy file.
                File.Delete(RibbonDesign.DESIGNS_FILE);
                RibbonDesign first = RibbonDesign.GetDesigns()[0];
                Assert.Equal(new object[] { "Alte Schleife", 900, 150 }, new object[] { first.Description, first.mmHeight, first.mmWidth });
                // The legacy file must be removed once it has been read.
                Assert.False(File.Exists(legacy));
            }
            finally
            {
                // File.Delete does not throw when the file is already gone, which is the normal
                // case after a passing run.
                File.Delete(legacy);
                File.WriteAllBytes(RibbonDesign.DESIGNS_FILE, designs);
            }
        }

        [Fact]
        public void PreviewRulersEndWhereTheRibbonStarts()
        {
            using (RibbonViewPanel preview = new RibbonViewPanel())
            {
                // The container is the first child control of the preview panel and holds the
                // ribbon being drawn.
                preview.Size = new Size(200, 400);
                Control container = preview.Controls[0];
                Ribbon ribbon = ((RibbonContainer)container).Ribbon;
                using (Bitmap bmp = new Bitmap(container.Width, container.Height))
                {
                    container.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
                    // The ruler's dark edge runs just above and just left of the ribbon.
                    Assert.Equal(Color.DarkGray.ToArgb(), bmp.GetPixel(ribbon.Left + 2, ribbon.Top - 1).ToArgb());
                    // One pixel column left of the ribbon, at half the container height.
                    Assert.Equal(Color.DarkGray.ToArgb(), bmp.GetPixel(ribbon.Left - 1, container.Height / 2).ToArgb());
                }
            }
        }
    }
}
