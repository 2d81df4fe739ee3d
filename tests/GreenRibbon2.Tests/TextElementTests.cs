/*
 * Tests text elements on the two ribbon halves: adding text through the click-opened dialog,
 * fitting a line by font size or horizontal compression, copying format to other texts, the
 * panel-wide fit button, and dropping empty or cancelled texts. LeftClick reaches the ribbon's
 * non-public OnMouseClick by reflection, and AnswerTextDialog queues a handler that fills in
 * frmText before that click opens it. PaintedMm repaints the ribbon first so ElementSize matches
 * the current font and compression, then turns pixels into mm through ScreenRatio.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using GreenRibbon2.View;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class TextElementTests
    {
        internal static RibbonElementText AddText(Ribbon r, string text)
        {
            RibbonElementText t = r.AddTextElement();
            t.Text = text;
            return t;
        }

        // A left click on an empty ribbon opens the text dialog.
        static void LeftClick(Ribbon r)
        {
            // GetMethod returns null if the method is renamed, making Invoke throw; the click sits
            // at pixel 10,10 of the ribbon.
            typeof(Ribbon).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(r, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
        }

        static void AnswerTextDialog(DialogResult result, string text)
        {
            // Setting DialogResult closes the modal dialog, so one handler both answers and ends
            // it.
            Fixture.WhenDialogShows(f => { ((frmText)f).RibbonText = text; f.DialogResult = result; });
        }

        // Painted width of the text and the width between the margins, in mm.
        static float PaintedMm(RibbonElementText t, out float available)
        {
            Ribbon r = t.MyRibbon;
            r.Refresh();
            // Available width is the design width less both borders; a 70 mm design with 5 mm
            // borders gives 60 mm.
            available = r.Design.mmWidth - r.Design.mmBorderLeft - r.Design.mmBorderRight;
            return t.ElementSize.Width / r.ScreenRatio;
        }

        [Fact]
        public void NewTextLandsAboveTheBottomMargin()
        {
            using (Fixture.ShowMainForm())
            {
                Ribbon r = RibbonPanel.LeftRibbon;
                AnswerTextDialog(DialogResult.OK, "Ruhe in Frieden");
                LeftClick(r);

                Assert.Equal(1, r.Elements.Count);
                RibbonElement e = r.Elements[0];
                Assert.Equal("Ruhe in Frieden", e.Text);
                Assert.True(r.IsDirty);
                // The text's bottom edge must lie between half the ribbon height and the height
                // less the bottom border in pixels.
                Assert.InRange(e.Top + e.Height, r.Height / 2, r.Height - r.ConvertMm2Screen(r.Design.mmBorderBottom));
            }
        }

        [Fact]
        public void LongLineFitsByFontSizeOrCompression()
        {
            using (Fixture.ShowMainForm())
            {
                const string line = "In Liebe und Dankbarkeit";
                RibbonPanel.Instance.ToggleZoom(); // larger fonts measure closer to print
                RibbonElementText t = AddText(RibbonPanel.LeftRibbon, "Kurz\n" + line);
                float available;

                // The size found must fit within 1% slack, and one mm more must overflow, so it is
                // the largest size that fits.
                t.CalculateOptimalFontSize(t.Text);
                int size = t.mmFontSize;
                Assert.InRange(PaintedMm(t, out available), 0, available * 1.01f);
                t.mmFontSize = size + 1;
                Assert.True(PaintedMm(t, out available) > available);

                // floor is the lowest allowed compression factor; a FontStretchFactor of 20 gives
                // 0.8.
                float floor = 1f - Config.Instance.FontStretchFactor / 100f;
                // Growing the font by 2/(1+floor) makes the needed factor the midpoint between
                // floor and 1: with floor 0.8 the size grows by 1/0.9, so about 0.9 is needed.
                t.mmFontSize = (int)Math.Round(size * 2 / (1 + floor));
                t.CalculateOptimalCompressFactor(t.Text);
                Assert.InRange(t.CompressionFactor, floor + 0.01f, 0.99f);
                Assert.InRange(PaintedMm(t, out available), available * 0.98f, available * 1.01f);

                // Three copies of the line cannot fit even at floor, so the factor is expected to
                // stop at floor to three decimals; a short word needs none and stays at 1.
                t.CalculateOptimalCompressFactor(line + line + line);
                Assert.Equal(floor, t.CompressionFactor, 3);
                t.CalculateOptimalCompressFactor("Kurz");
                Assert.Equal(1f, t.CompressionFactor);
            }
        }

        [Fact]
        public void SyncedFormatReachesUnpinnedNonEmptyTextsOnly()
        {
            using (var form = Fixture.ShowMainForm())
            {
                ((CheckBox)form.Controls.Find("cbFormatCopy", true)[0]).Checked = true;
                // With cbFormatCopy checked, accepting the dialog for template is expected to copy
                // size and colour to every other non-empty, unpinned text on both halves.
                RibbonElementText template = AddText(RibbonPanel.LeftRibbon, "Vorlage");
                RibbonElementText other = AddText(RibbonPanel.LeftRibbon, "Links");
                RibbonElementText pinned = AddText(RibbonPanel.LeftRibbon, "Fest");
                pinned.Pinned = true;
                RibbonElementText right = AddText(RibbonPanel.RightRibbon, "Rechts");
                RibbonElementText empty = AddText(RibbonPanel.RightRibbon, "");

                Fixture.WhenDialogShows(f =>
                {
                    frmText frm = (frmText)f;
                    frm.mmFontSize = 55;
                    frm.TextColor = Color.Red;
                    frm.DialogResult = DialogResult.OK;
                });
                Assert.True(template.ShowDialog(template.Text));

                foreach (RibbonElementText t in new[] { template, other, right })
                {
                    Assert.Equal(55, t.mmFontSize);
                    Assert.Equal(Color.Red.ToArgb(), t.TextColor.ToArgb());
                }
                // Pinned and empty texts keep the defaults: the configured font size and black.
                foreach (RibbonElementText t in new[] { pinned, empty })
                {
                    Assert.Equal(Config.Instance.DefaultFontSize, t.mmFontSize);
                    Assert.Equal(Color.Black.ToArgb(), t.TextColor.ToArgb());
                }
            }
        }

        [Fact]
        public void OptimalFontButtonGivesBothHalvesOneFactor()
        {
            using (Fixture.ShowMainForm())
            {
                RibbonElementText left = AddText(RibbonPanel.LeftRibbon, "Ein letzter Gruß");
                RibbonElementText right = AddText(RibbonPanel.RightRibbon, "Ruhe");
                right.mmFontSize = 20;
                // The longer text needs about halfway between the lowest factor and 1.
                float floor = 1f - Config.Instance.FontStretchFactor / 100f;
                left.CalculateOptimalFontSize(left.Text);
                left.mmFontSize = (int)Math.Round(left.mmFontSize * 2 / (1 + floor));
                RibbonPanel.LeftRibbon.Elements.SetToEnd(left);

                // One click is expected to add a single undo entry and give both halves the same
                // size and factor, with the longer left text landing well inside the range.
                RibbonPanel.Instance.BtnCompressAllClick(null, null);

                Assert.Equal(1, UndoManager.GetInstance().UndoItemsCount);
                Assert.Equal(left.mmFontSize, right.mmFontSize);
                Assert.Equal(left.CompressionFactor, right.CompressionFactor);
                Assert.InRange(left.CompressionFactor, floor + 0.05f, 0.95f);
                float available;
                Assert.InRange(PaintedMm(left, out available), available * 0.95f, available * 1.01f);
            }
        }

        [Fact]
        public void EmptyAndCancelledTextsAreDropped()
        {
            using (Fixture.ShowMainForm())
            {
                Ribbon r = RibbonPanel.LeftRibbon;
                AnswerTextDialog(DialogResult.Cancel, "Verworfen");
                LeftClick(r);
                // Cancel must leave neither an element nor a counted text element.
                Assert.Equal(0, r.Elements.Count + r.NumberOfTextElements);

                RibbonElementText a = AddText(r, "A");
                AddText(r, "");
                AddText(r, "   ");
                RibbonElementText b = AddText(r, "B");
                // Empty and whitespace-only texts are removed, the rest keep their order, and the
                // text count drops to 2.
                r.DeleteRedundantTextElements();
                Assert.Equal(new RibbonElement[] { a, b }, r.Elements);
                Assert.Equal(2, r.NumberOfTextElements);
            }
        }
    }
}
