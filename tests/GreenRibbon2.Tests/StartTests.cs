/*
 * Opens the main form and checks that both ribbon halves and the status bar show the first design
 * from RibbonDesign.GetDesigns, and that undo starts disabled with nothing recorded.
 */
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
                // The status label reads height, then " x ", then width; if no status strip is
                // found the expected text is compared with null and fails.
                Assert.Equal(first.mmHeight + " x " + first.mmWidth, form.Controls.Find("statusStrip1", true)[0] is System.Windows.Forms.StatusStrip s ? s.Items["statusLabelDesign"].Text : null);

                // Nothing to undo yet: Rückgängig is disabled, and a click on it does nothing.
                System.Windows.Forms.Button undo = (System.Windows.Forms.Button)form.Controls.Find("btnUndo", true)[0];
                Assert.False(undo.Enabled);
                undo.PerformClick();
                // The undo stack is still empty after the click, so the disabled button recorded
                // nothing.
                Assert.Equal(0, UndoManager.GetInstance().UndoItemsCount);
            }
        }
    }
}
