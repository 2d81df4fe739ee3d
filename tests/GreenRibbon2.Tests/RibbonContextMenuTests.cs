/*
 * Opens a ribbon half's context menu with a simulated right click and checks the background items.
 * Each item changes only the clicked half: a scheme colour, no background, a picture file, and a
 * colour from the colour dialog. OpenContextMenu and Click reach the protected handlers and the
 * private menu field by reflection through RibbonPictureTests.Raise.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.Resources;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class RibbonContextMenuTests
    {
        /// <summary>
        /// A right click on the ribbon half opens its context menu.
        /// </summary>
        internal static ContextMenuStrip OpenContextMenu(Ribbon r)
        {
            RibbonPictureTests.Raise(r, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 20, 100, 0));
            // The menu is read from the private _contextMenu field, the one the right click shows,
            // so tests can find and click its items.
            return (ContextMenuStrip)typeof(Ribbon).GetField("_contextMenu", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(r);
        }

        internal static void Click(ContextMenuStrip menu, string text)
        {
            // Single throws when no item, or more than one, carries the text, so a renamed or
            // duplicated item fails the test at once.
            RibbonPictureTests.Raise(menu, "OnItemClicked",
                new ToolStripItemClickedEventArgs(menu.Items.Cast<ToolStripItem>().Single(i => i.Text == text)));
        }

        [Fact]
        public void BackgroundItemsSetSchemeColourWhitePictureAndChosenColour()
        {
            string file = RibbonPictureTests.NewPicture();
            try
            {
                using (Fixture.ShowMainForm())
                {
                    Ribbon r = RibbonPanel.RightRibbon;
                    ContextMenuStrip menu = OpenContextMenu(r);
                    Assert.True(menu.Visible);
                    Action<string> click = text => Click(menu, text);

                    // Clicking the submenu heading itself changes nothing and records no undo
                    // step.
                    click(StringRes.Ribbon_ContextMenu_Backgrounds);
                    Assert.Equal(0, r.UndoItemsCount);

                    click("Schleifenfarbe 3");
                    // "Schleifenfarbe 3" is the third scheme colour, index 2. The left half keeps
                    // white, and the menu closes after the click.
                    Assert.Equal(new Colors().RibbonBgColors[2], r.BackColor);
                    Assert.Equal(Color.White, RibbonPanel.LeftRibbon.BackColor);
                    Assert.False(menu.Visible);

                    click(StringRes.Ribbon_ContextMenu_BackgroundsNoBg);
                    Assert.Equal(Color.White, r.BackColor);

                    Fixture.WhenDialogShows(f =>
                    {
                        // The file dialog's editable combo box is its name field. Typing the path
                        // there and pressing the accept button picks the file without browsing.
                        f.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                        ((Button)f.AcceptButton).PerformClick();
                    });
                    click(StringRes.Ribbon_ContextMenu_BackgroundsBg);
                    Assert.Equal(file, r.BackgroundImageFilename);

                    // The colour dialog is accepted as it opens. The test expects black, with the
                    // background picture dropped.
                    Fixture.Answer(DialogResult.OK);
                    click(StringRes.Ribbon_ContextMenu_BackgroundsSelColor);
                    Assert.Equal(Color.Black.ToArgb(), r.BackColor.ToArgb());
                    Assert.Equal("", r.BackgroundImageFilename);
                    // Four undo steps, one for each of the four background changes; the heading
                    // click added none.
                    Assert.Equal(4, r.UndoItemsCount);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
