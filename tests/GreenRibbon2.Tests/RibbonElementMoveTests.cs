/*
 * Moves a picture element by mouse drag and by Ctrl and Alt arrow keys. Checks that a plain click
 * shows its tool bar without an undo step, and that its millimetre position survives a change of
 * design. WithoutAutoLayout turns automatic layout off so positions stay as set; other test
 * classes reuse it.
 */
using System;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class RibbonElementMoveTests
    {
        [Fact]
        public void MouseAndCtrlAltArrowsMoveTheElementAndItKeepsItsMmOnAnotherDesign()
        {
            WithoutAutoLayout(() =>
            {
                using (Fixture.ShowMainForm())
                {
                    Ribbon r = RibbonPanel.LeftRibbon;
                    RibbonElement e = r.AddGraphicElement();
                    e.Top = 100;
                    // Pressing at y 5 and moving to y 45 drags the element 40 pixels: 100 + 40 =
                    // 140, leaving one undo step and the half marked changed.
                    RibbonPictureTests.Raise(e, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    RibbonPictureTests.Raise(e, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 45, 0));
                    RibbonPictureTests.Raise(e, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 45, 0));
                    Assert.Equal(140, e.Top);
                    Assert.True(r.IsDirty);
                    Assert.Equal(1, r.UndoItemsCount);

                    // A plain click shows the tool bar (Mono raises Click before MouseUp) and
                    // leaves no undo step.
                    RibbonPictureTests.Raise(e, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    RibbonPictureTests.Raise(e, "OnClick", EventArgs.Empty);
                    RibbonPictureTests.Raise(e, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                    Assert.True(e.ContextToolbar.Visible);
                    Assert.Equal(1, r.UndoItemsCount);

                    // Ctrl+Down followed by Alt+Up leaves the element 4 pixels higher, at 136.
                    RibbonPictureTests.Raise(e, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.Down));
                    RibbonPictureTests.Raise(e, "OnKeyDown", new KeyEventArgs(Keys.Alt | Keys.Up));
                    Assert.Equal(136, e.Top);
                    // The mm position is the value kept across designs. It must equal the
                    // conversion of the screen position now, while the screen Top is recomputed
                    // from it after the switch.
                    int mm = r.ConvertScreen2Mm(136);
                    Assert.Equal(mm, e.mmPositionTop);

                    // Switching to design 2 and back to design 0 recomputes Top from mm, and mm
                    // stays unchanged both times.
                    RibbonPanel.Instance.Design = RibbonDesign.GetDesigns()[2];
                    Assert.Equal(mm, e.mmPositionTop);
                    Assert.Equal(r.ConvertMm2Screen(mm), e.Top);
                    RibbonPanel.Instance.Design = RibbonDesign.GetDesigns()[0];
                    Assert.Equal(mm, e.mmPositionTop);
                }
            });
        }

        /// <summary>
        /// Runs body with automatic layout off, so positions stay where they are put.
        /// </summary>
        internal static void WithoutAutoLayout(Action body)
        {
            // Saved before the change and restored in finally, so automatic layout comes back even
            // when body throws.
            int autoLayout = Config.Instance.AutoLayout;
            Config.Instance.AutoLayout = 0;
            try
            {
                body();
            }
            finally
            {
                Config.Instance.AutoLayout = autoLayout;
            }
        }
    }
}
