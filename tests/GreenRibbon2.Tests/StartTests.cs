using GreenRibbon2.BusinessLogic;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainFormShowsTheFirstDesign()
        {
            using (var form = Fixture.ShowMainForm())
            {
                RibbonDesign first = RibbonDesign.GetDesigns()[0];
                Assert.Equal(first.mmWidth, RibbonPanel.LeftRibbon.Design.mmWidth);
                Assert.Equal(first.mmWidth, RibbonPanel.RightRibbon.Design.mmWidth);
                Assert.Equal(first.mmHeight + " x " + first.mmWidth, form.Controls.Find("statusStrip1", true)[0] is System.Windows.Forms.StatusStrip s ? s.Items["statusLabelDesign"].Text : null);
            }
        }
    }
}
