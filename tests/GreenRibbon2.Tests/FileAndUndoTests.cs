/*
 * Tests on the main form for saving, loading and undo. A design with texts, a graphic and
 * backgrounds is saved and loaded again, and Describe compares both halves as text. Files that
 * hold no ribbon are refused without changing the current design or elements. Undo is exercised
 * through the button and directly on UndoManager, including the ring that drops its oldest steps.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.DataAccess;
using GreenRibbon2.View;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class FileAndUndoTests
    {
        /// <summary>
        /// Adds a text through TextElementTests.AddText and places it at the given Top in screen
        /// pixels.
        /// </summary>
        static RibbonElementText Text(Ribbon r, string text, int top)
        {
            RibbonElementText t = TextElementTests.AddText(r, text);
            t.Top = top;
            return t;
        }

        // What a file keeps of a ribbon half.
        static string Describe(Ribbon r)
        {
            // Builds one string from the back colour as ARGB, the background file name and, for
            // each element, its mm top followed by either the graphic file name or the text's
            // content and format. Any element that is not text is treated as a graphic, so equal
            // strings mean equal saved data.
            return r.BackColor.ToArgb() + "|" + r.BackgroundImageFilename + "|" + string.Join("|", r.Elements.Select(e =>
            {
                RibbonElementText t = e as RibbonElementText;
                return e.mmPositionTop + ":" + (t == null ? ((RibbonElementGraphic)e).FileName
                    : t.Text + "," + t.FontName + "," + t.mmFontSize + "," + t.Style + "," + t.TextColor.ToArgb()
                      + "," + t.CompressionFactor);
            }));
        }

        [Fact]
        public void SavedDesignOpensAgainUnchanged()
        {
            // A GUID makes the folder unique for each run; it is deleted recursively in finally.
            string dir = Path.Combine(Path.GetTempPath(), "h7-" + Guid.NewGuid());
            Directory.CreateDirectory(dir);
            try
            {
                string png = Path.Combine(dir, "bild.png");
                // A blank 40 × 20 PNG serves as both the graphic and the right half's background
                // image.
                using (Bitmap bmp = new Bitmap(40, 20))
                    bmp.Save(png, ImageFormat.Png);
                string file = Path.Combine(dir, "schleife.grb");
                using (var form = Fixture.ShowMainForm())
                {
                    // A 1000 × 150 mm design differs from the listed designs, so the later height
                    // check proves the design came from the file.
                    RibbonPanel.Instance.Design = new RibbonDesign { mmHeight = 1000, mmWidth = 150 };
                    Ribbon left = RibbonPanel.LeftRibbon, right = RibbonPanel.RightRibbon;

                    RibbonElementText a = Text(left, "Ruhe sanft", 150);
                    a.FontName = "DejaVu Serif";
                    a.mmFontSize = 42;
                    a.Style = FontStyle.Bold | FontStyle.Italic;
                    a.TextColor = Color.DarkRed;
                    RibbonElementText b = Text(left, "Deine Familie", 300);
                    b.CompressionFactor = 0.75f;
                    RibbonElementGraphic pic = left.AddGraphicElement();
                    pic.FileName = png;
                    pic.Top = 420;
                    Text(right, "In Liebe", 333);
                    left.BackColor = Color.FromArgb(255, 200, 230, 200);
                    right.SetBackgroundImage(png);
                    // A snapshot of both halves taken before saving; it is compared after loading.
                    string before = Describe(left) + "#" + Describe(right);

                    new RibbonFile_V25().Save(file);
                    // The test switches designs, clears the ribbons and ticks the sync box, so
                    // that the load must rebuild everything and set the toggle back.
                    RibbonPanel.Instance.Design = RibbonDesign.GetDesigns()[0];
                    RibbonPanel.Instance.ClearRibbons();
                    CheckBox sync = (CheckBox)form.Controls.Find("cbFormatCopy", true)[0];
                    sync.Checked = true;

                    RibbonFileLoader loader = new RibbonFileLoader();
                    Assert.True(loader.Load(file));
                    // Load only reads the file; the test applies the loaded design itself.
                    RibbonPanel.Instance.Design = loader.Design;

                    // The file's design does not sync text formats, and the toggle follows it.
                    Assert.False(sync.Checked);
                    Assert.Equal(1000, left.Design.mmHeight);
                    // Equal strings show that every field survived the round trip, including Bold
                    // | Italic, the 0.75 compression and both backgrounds.
                    Assert.Equal(before, Describe(left) + "#" + Describe(right));
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FileThatIsNoRibbonIsRefused()
        {
            // GetTempFileName creates an empty file, which is overwritten with each content in
            // turn.
            string file = Path.GetTempFileName();
            try
            {
                using (Fixture.ShowMainForm())
                {
                    RibbonDesign design = RibbonPanel.Instance.Design;
                    Text(RibbonPanel.LeftRibbon, "Bleibt", 200);
                    string before = Describe(RibbonPanel.LeftRibbon);

                    // Not XML at all, and XML that holds no halves.
                    foreach (string content in new[] { "Einkaufsliste: Blumen, Kranz", "<?xml version=\"1.0\"?><RibbonFile_V25 />" })
                    {
                        File.WriteAllText(file, content);
                        RibbonFileLoader loader = new RibbonFileLoader();
                        Fixture.Answer(DialogResult.OK);
                        Assert.False(loader.Load(file));

                        // The same design instance and an unchanged description prove that the
                        // refused load touched neither.
                        Assert.Same(design, RibbonPanel.Instance.Design);
                        Assert.Equal(before, Describe(RibbonPanel.LeftRibbon));
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void UndoRestoresEarlierStatesAndDropsTheOldest()
        {
            using (var form = Fixture.ShowMainForm())
            {
                UndoManager undo = UndoManager.GetInstance();
                Ribbon left = RibbonPanel.LeftRibbon;

                // A text added through the context menu can be undone with Rückgängig, which then
                // has nothing left to undo.
                Button undoButton = (Button)form.Controls.Find("btnUndo", true)[0];
                ContextMenuStrip menu = RibbonContextMenuTests.OpenContextMenu(left);
                // The callback types "Neu" into the text dialog and accepts it.
                Fixture.WhenDialogShows(f => { ((frmText)f).RibbonText = "Neu"; f.DialogResult = DialogResult.OK; });
                RibbonContextMenuTests.Click(menu, StringRes.Ribbon_ContextMenu_AddTextelementTitle);
                Assert.Equal(1, left.Elements.Count);
                Assert.True(undoButton.Enabled);
                undoButton.PerformClick();
                Assert.Equal(0, left.Elements.Count);
                // Undoing the only step disables the button again.
                Assert.False(undoButton.Enabled);

                RibbonElementText t = Text(left, "Schritt 0", 200);
                // The snapshot is taken at "Schritt 0" with Top 200; the changes that follow are
                // what RestoreLast must undo, bringing the count back to 0.
                undo.Add();
                t.Text = "geändert";
                t.Top = 400;
                Assert.Equal(1, undo.UndoItemsCount);
                undo.RestoreLast();
                Assert.Equal(0, undo.UndoItemsCount);
                Assert.Equal(1, left.Elements.Count);
                Assert.Equal("Schritt 0", left.Elements[0].Text);
                // The position is compared in mm, converted from the 200 px set when the text was
                // added.
                Assert.Equal(left.ConvertScreen2Mm(200), left.Elements[0].mmPositionTop);

                // The ring keeps capacity - 1 steps, so of capacity + 1 the first two go.
                int capacity = Config.Instance.MaxUndoItems;
                // With capacity 5, for example, six snapshots ("Schritt 1" to "Schritt 6") are
                // added and four are kept; restoring from the newest then yields 6, 5, 4, 3, with
                // i − 3 steps left after each restore.
                for (int i = 1; i <= capacity + 1; i++)
                {
                    left.FirstTextElement.Text = "Schritt " + i;
                    undo.Add();
                }
                Assert.Equal(capacity - 1, undo.UndoItemsCount);
                for (int i = capacity + 1; i >= 3; i--)
                {
                    undo.RestoreLast();
                    Assert.Equal("Schritt " + i, left.FirstTextElement.Text);
                    Assert.Equal(i - 3, undo.UndoItemsCount);
                }
            }
        }
    }
}
