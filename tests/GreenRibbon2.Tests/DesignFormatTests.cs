using System.IO;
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
            byte[] designs = File.ReadAllBytes(RibbonDesign.DESIGNS_FILE);
            try
            {
                using (var main = Fixture.ShowMainForm())
                {
                    Fixture.WhenDialogShows(f =>
                    {
                        f.Controls.Find("txtDescription", true)[0].Text = "Kranzschleife";
                        ((NumericUpDown)f.Controls.Find("numHeight", true)[0]).Value = 600;
                        ((NumericUpDown)f.Controls.Find("numWidth", true)[0]).Value = 400;
                        ((NumericUpDown)f.Controls.Find("numBorderTop", true)[0]).Value = 33;
                        SettingsTests.Footer(f).OkButton.PerformClick();
                    });
                    ((Button)main.Controls.Find("btnDesign", true)[0]).PerformClick();

                    RibbonDesign d = RibbonPanel.Instance.Design;
                    Assert.Equal(RibbonViewMode.EDITABLE, d.ViewMode);
                    Assert.Equal(new object[] { "Kranzschleife", 600, 400, 33 }, new object[] { d.Description, d.mmHeight, d.mmWidth, d.mmBorderTop });
                    RibbonDesign read = RibbonDesign.GetDesigns()[0];
                    Assert.Equal(new object[] { "Kranzschleife", 600, 400, 33 }, new object[] { read.Description, read.mmHeight, read.mmWidth, read.mmBorderTop });
                    Application.DoEvents();
                    foreach (Ribbon r in new[] { RibbonPanel.LeftRibbon, RibbonPanel.RightRibbon })
                        Assert.InRange((float)r.Parent.Height / r.Parent.Width, 1.45f, 1.55f);
                }
            }
            finally
            {
                File.WriteAllBytes(RibbonDesign.DESIGNS_FILE, designs);
            }
        }
    }
}
