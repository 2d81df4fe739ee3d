/*
 * Checks picture elements in three ways: dropping a file name or any other string on a ribbon
 * half, the tool bar buttons and number-pad keys, and the red note drawn for a missing or
 * unreadable picture file. Raise calls protected On... handlers by reflection and is shared with
 * the other test classes. NewPicture writes a blue 60 by 40 PNG to the temp folder for tests that
 * need a real image, and callers delete it. RedPixels counts red pixels inside an element on a
 * fresh rendering of the half.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class RibbonPictureTests
    {
        /// <summary>
        /// Calls a protected On... method of a control, as the message loop would.
        /// </summary>
        internal static void Raise(Control c, string method, EventArgs e)
        {
            // The method is looked up by the runtime type of e, so the matching overload is picked
            // when a handler has several. GetMethod also finds a protected method declared on a
            // base class such as Control.
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        internal static string NewPicture()
        {
            string file = Path.Combine(Path.GetTempPath(), "bild-" + Guid.NewGuid().ToString("N") + ".png");
            using (Bitmap bmp = new Bitmap(60, 40))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                // Solid blue, which the print test looks for on its rendered page.
                g.Clear(Color.Blue);
                bmp.Save(file, ImageFormat.Png);
            }
            return file;
        }

        private static void Drop(Ribbon r, string data, int y)
        {
            // DragEventArgs takes screen coordinates, so the client point is converted first; y is
            // the drop height that becomes the element's position.
            Point p = r.PointToScreen(new Point(10, y));
            Raise(r, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.StringFormat, data), 0, p.X, p.Y, DragDropEffects.Move, DragDropEffects.Move));
        }

        [Fact]
        public void DroppedFileNameAddsPictureOtherStringAddsText()
        {
            string file = NewPicture();
            try
            {
                RibbonElementMoveTests.WithoutAutoLayout(() =>
                {
                    using (Fixture.ShowMainForm())
                    {
                        Ribbon r = RibbonPanel.LeftRibbon;
                        Drop(r, file, 200);
                        // A string naming an existing file becomes the only element, a picture
                        // placed at the drop height in mm; the other half stays empty.
                        RibbonElementGraphic g = Assert.IsType<RibbonElementGraphic>(r.Elements.Single());
                        Assert.Equal(file, g.FileName);
                        Assert.Equal(r.ConvertScreen2Mm(200), g.mmPositionTop);
                        Assert.Equal(0, RibbonPanel.RightRibbon.Elements.Count);

                        // Dropping plain text opens a dialog before the text is added, and its
                        // footer OK button confirms it.
                        Fixture.WhenDialogShows(f => SettingsTests.Footer(f).OkButton.PerformClick());
                        Drop(r, "Hallo", 300);
                        Assert.Equal("Hallo", Assert.IsType<RibbonElementText>(r.Elements[1]).Text);
                    }
                });
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ToolbarButtonsAndKeysChangeThePicture()
        {
            using (Fixture.ShowMainForm())
            {
                Ribbon r = RibbonPanel.LeftRibbon;
                RibbonElementGraphic g = r.AddGraphicElement();
                // Buttons are found by their text, and PerformClick runs each one as a click
                // would.
                Action<string> click = text => g.ContextToolbar.Items.Cast<ToolStripItem>().Single(i => i.Text == text).PerformClick();
                Action<Keys> key = k => Raise(g, "OnKeyDown", new KeyEventArgs(k));

                click(StringRes.Toolbar_PinGraphic);
                Assert.True(g.Pinned);
                click(StringRes.ToolBar_ElementToLeft);
                // Each left or right step moves the picture by 5 mm, and centring sets it back to
                // 0.
                Assert.Equal(-5f, g.mmHorizontalAlignment);
                click(StringRes.Toolbar_ElementToRight);
                click(StringRes.Toolbar_ElementToRight);
                Assert.Equal(5f, g.mmHorizontalAlignment);
                click(StringRes.Toolbar_CenterAlign);
                Assert.Equal(0f, g.mmHorizontalAlignment);
                click(StringRes.Toolbar_ShrinkGraphic);
                // Shrink ends at 0.4. Grow and the + key then bring it to 0.6, 0.1 each with one
                // undo step each, and - takes it back to 0.5.
                Assert.Equal(0.4, g.ZoomFactor, 4);
                int steps = r.UndoItemsCount;
                click(StringRes.Toolbar_GrowGraphic);
                key(Keys.Add);
                Assert.Equal(0.6, g.ZoomFactor, 4);
                Assert.Equal(steps + 2, r.UndoItemsCount);
                key(Keys.Subtract);
                Assert.Equal(0.5, g.ZoomFactor, 4);
                // The rotate-right button and * together add 30 degrees; rotate-left with / take
                // them off again.
                click(StringRes.Toolbar_RotateRightGraphic);
                key(Keys.Multiply);
                Assert.Equal(30, g.Rotation);
                click(StringRes.Toolbar_RotateLeftGraphic);
                key(Keys.Divide);
                Assert.Equal(0, g.Rotation);
                Assert.True(r.IsDirty);

                // Delete removes the element and disposes it; the tool bar's delete button does
                // the same for a new element.
                key(Keys.Delete);
                Assert.Equal(0, r.Elements.Count);
                Assert.True(g.IsDisposed);
                g = r.AddGraphicElement();
                click(StringRes.Toolbar_DeleteGraphic);
                Assert.Equal(0, r.Elements.Count);
            }
        }

        [Fact]
        public void MissingPictureFileShowsRedNoteUntilTheFileIsThere()
        {
            string file = Path.Combine(Path.GetTempPath(), "fehlt-" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                using (Fixture.ShowMainForm())
                {
                    Ribbon r = RibbonPanel.LeftRibbon;
                    RibbonElementGraphic g = r.AddGraphicElement();
                    g.FileName = file;
                    g.Top = 150;
                    g.Rotation = 30;
                    g.ZoomFactor = 2;
                    // More than 20 red pixels inside the element's bounds shows that the note is
                    // drawn.
                    Assert.True(RedPixels(r, g) > 20);
                    // The note does not take the picture's own rotation and zoom away.
                    Assert.Equal(30, g.Rotation);
                    Assert.Equal(2f, g.ZoomFactor);

                    // A file that is no picture shows the same note.
                    File.WriteAllText(file, "kein Bild");
                    Assert.True(RedPixels(r, g) > 20);

                    // RedPixels draws the half again, so the note goes once a readable picture is
                    // at the path, without FileName being set again.
                    using (Bitmap bmp = new Bitmap(60, 40))
                        bmp.Save(file, ImageFormat.Png);
                    Assert.Equal(0, RedPixels(r, g));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static int RedPixels(Ribbon r, RibbonElement e)
        {
            int count = 0;
            // DrawToBitmap renders the whole half. The box clips the element's bounds to the half,
            // so GetPixel stays in range when the element sticks out.
            using (Bitmap bmp = new Bitmap(r.Width, r.Height))
            {
                r.DrawToBitmap(bmp, new Rectangle(0, 0, r.Width, r.Height));
                Rectangle box = Rectangle.Intersect(e.Bounds, new Rectangle(0, 0, r.Width, r.Height));
                for (int x = box.Left; x < box.Right; x++)
                    for (int y = box.Top; y < box.Bottom; y++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        if (c.R > 180 && c.G < 90 && c.B < 90)
                            count++;
                    }
            }
            return count;
        }
    }
}
