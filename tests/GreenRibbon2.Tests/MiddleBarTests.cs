/*
 * Checks the middle bar commands that act on both ribbon halves at once: the F6 to F9 layout keys,
 * the rotate buttons, and the format-sync and zoom check boxes. Key and AddText are shared helpers
 * that other test classes use to press shortcuts and add text elements.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.View;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class MiddleBarTests
    {
        /// <summary>
        /// A key pressed in the main window, as its ProcessCmdKey gets it.
        /// </summary>
        internal static bool Key(Basic_frmMain form, Keys keys)
        {
            // ProcessCmdKey is protected, so it is invoked by reflection with an empty Message.
            // Its bool result tells whether the window handled the key, which tests assert for
            // their shortcuts.
            return (bool)typeof(Basic_frmMain).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { new Message(), keys });
        }

        internal static RibbonElementText AddText(Ribbon r, string text)
        {
            RibbonElementText t = r.AddTextElement();
            t.Text = text;
            return t;
        }

        [Fact]
        public void KeysAlignButtonsRotateAndTogglesSyncAndZoomBothHalves()
        {
            using (var form = Fixture.ShowMainForm())
            {
                Ribbon l = RibbonPanel.LeftRibbon, r = RibbonPanel.RightRibbon;
                RibbonElementText a = AddText(l, "Ruhe"), b = AddText(l, "in Frieden"), c = AddText(r, "Frieden");
                a.Top = 50;
                b.Top = 100;
                // margin is the gap automatic layout keeps between elements. bottom is the lowest
                // screen row content may reach above the design's bottom border.
                int margin = Config.Instance.AutoLayoutMargin;
                int bottom = l.Height - l.ConvertMm2Screen(l.Design.mmBorderBottom);

                // F6 stacks the elements from the top border down, each one margin below the
                // previous, and lays out the right half the same way.
                Assert.True(Key(form, Keys.F6));
                Assert.Equal(l.ConvertMm2Screen(l.Design.mmBorderTop), a.Top);
                Assert.Equal(a.Top + a.Height + margin, b.Top);
                Assert.Equal(r.ConvertMm2Screen(r.Design.mmBorderTop), c.Top);

                // F8 stacks them to the bottom instead: the last element ends on bottom and the
                // one before ends a margin above it.
                Key(form, Keys.F8);
                Assert.Equal(bottom, b.Top + b.Height);
                Assert.Equal(b.Top - margin, a.Top + a.Height);
                Assert.Equal(bottom, c.Top + c.Height);

                // F7 centres the block: half of the block height, counting one margin per element,
                // is taken from the middle. For a half 800 high with two texts 40 high and a
                // margin of 10, a.Top = 400 - 100 / 2 = 350.
                Key(form, Keys.F7);
                Assert.Equal(l.Height / 2 - (a.Height + b.Height + 2 * margin) / 2, a.Top);
                Assert.Equal(r.Height / 2 - (c.Height + margin) / 2, c.Top);

                // The fuller left half sits on the bottom; the right is lifted by half the difference.
                Key(form, Keys.F9);
                // Half the difference between the summed text heights of the two halves: texts 30,
                // 30 on the left and 30 on the right give diff = (60 - 30) / 2 = 15.
                int diff = (a.Height + b.Height - c.Height) / 2;
                Assert.True(diff > 0);
                Assert.Equal(bottom, b.Top + b.Height);
                Assert.Equal(bottom - diff, c.Top + c.Height);

                // Pinned elements keep their turn.
                b.Pinned = true;
                // The buttons are called directly with null sender and arguments. One left turn
                // puts the unpinned texts at -90; two right turns take them through 0 to 90, while
                // pinned b stays at 0.
                RibbonPanel.Instance.BtnRotateLeftClick(null, null);
                Assert.Equal(new[] { -90, 0, -90 }, new[] { a.Rotation, b.Rotation, c.Rotation });
                RibbonPanel.Instance.BtnRotateRightClick(null, null);
                RibbonPanel.Instance.BtnRotateRightClick(null, null);
                Assert.Equal(new[] { 90, 0, 90 }, new[] { a.Rotation, b.Rotation, c.Rotation });
                // The shared undo manager counts every step taken above; 7 is the total this
                // sequence must leave.
                Assert.Equal(7, UndoManager.GetInstance().UndoItemsCount);

                // The check boxes are found by name anywhere in the control tree, and setting
                // Checked runs their handlers as a user click would.
                CheckBox sync = (CheckBox)form.Controls.Find("cbFormatCopy", true)[0];
                sync.Checked = true;
                Assert.True(l.Design.SyncTextFormat && r.Design.SyncTextFormat);
                sync.Checked = false;
                Assert.False(l.Design.SyncTextFormat || r.Design.SyncTextFormat);

                // Zoomed, both halves widen and show their bottom end.
                RibbonContainer lc = l.MyRibbonContainer, rc = r.MyRibbonContainer;
                // The unzoomed bounds are kept so the test can check that ToggleZoom restores them
                // exactly.
                Rectangle unzoomed = lc.Bounds;
                ((CheckBox)form.Controls.Find("cbZoom", true)[0]).Checked = true;
                Assert.True(lc.Width > unzoomed.Width && rc.Width > unzoomed.Width);
                Assert.True(lc.Height > lc.Parent.ClientSize.Height);
                // While zoomed, each half is taller than its parent and its bottom edge lines up
                // with the parent's, so the lower end of the design stays visible.
                Assert.Equal(lc.Parent.ClientSize.Height, lc.Bottom);
                Assert.Equal(rc.Parent.ClientSize.Height, rc.Bottom);
                RibbonPanel.Instance.ToggleZoom();
                Assert.Equal(unzoomed, lc.Bounds);
            }
        }
    }
}
