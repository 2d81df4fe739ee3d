/*
 * Prints ribbon halves to a CUPS queue named PDF, which writes files into the PDF folder under
 * HOME, then checks the result with pdfinfo and a rendered PNG. The tests cover three cases: each
 * half printing on one page of the design's size, the message for an invalid printer, and the
 * reduced page height. A reduced page moves the elements up only while printing and puts them back
 * afterwards, even when drawing fails. TakePdf finds the new file by comparing the folder with a
 * snapshot, so each test takes that snapshot right before its Print call.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class PrintTests
    {
        /// <summary>
        /// The folder comes from HOME. Pdfs treats a missing folder as empty, so the first print
        /// still counts as one new file.
        /// </summary>
        static readonly string PdfDir = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");

        static void Print(Ribbon r, string printer, bool preview, bool reducePageHeight)
        {
            // A fresh PrinterSettings carries only the printer name. The other Print flags are
            // fixed to false and text shadows to TEXTSHADOW, so tests vary only preview and
            // reduced page height.
            PrinterSettings ps = new PrinterSettings();
            ps.PrinterName = printer;
            r.Print(ps, preview, false, false, false, TextboxShadowPrintMode.TEXTSHADOW, reducePageHeight);
        }

        static string Run(string exe, string args)
        {
            // Standard output is read to the end before WaitForExit, so a process with much output
            // cannot fill the pipe and stall the wait.
            ProcessStartInfo psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process p = Process.Start(psi))
            {
                string s = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return s;
            }
        }

        static string[] Pdfs()
        {
            return Directory.Exists(PdfDir) ? Directory.GetFiles(PdfDir, "*.pdf") : new string[0];
        }

        /// <summary>
        /// Waits for the one new PDF cups-pdf writes, deletes it and returns its pdfinfo lines;
        /// with png, its page is first rendered to that file.
        /// </summary>
        static string[] TakePdf(string[] before, string png = null)
        {
            // Polls for up to 300 rounds, about 30 seconds. The Sleep sits in the loop's iterator,
            // so it only runs after a round that found nothing.
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
            {
                string[] pdfs = Pdfs().Except(before).ToArray();
                // A file is taken only when exactly one new PDF exists and lpstat lists no pending
                // jobs on the PDF queue, so a file still being written is not read. If more than
                // one new file appears, the loop keeps waiting until it times out.
                if (pdfs.Length == 1 && Run("lpstat", "-o PDF").Trim() == "")
                {
                    string info = Run("pdfinfo", "\"" + pdfs[0] + "\"");
                    if (png != null)
                        Run("pdftoppm", "-r 20 -png -singlefile \"" + pdfs[0] + "\" \"" + png.Substring(0, png.Length - 4) + "\"");
                    File.Delete(pdfs[0]);
                    return info.Split('\n');
                }
            }
            throw new TimeoutException("no PDF in " + PdfDir);
        }

        [Fact]
        public void EachHalfPrintsOnePageOfTheRibbonsSize()
        {
            Config c = Config.Instance;
            // Config is one shared instance, so the values the print changes are saved here and
            // put back in finally.
            bool useRibbonSize = c.UseRibbonSizeAsPrinterPage;
            int count = c.PrintCount;
            string date = c.PrintDate;
            c.UseRibbonSizeAsPrinterPage = true;
            try
            {
                using (Fixture.ShowMainForm())
                {
                    foreach (Ribbon r in new[] { RibbonPanel.LeftRibbon, RibbonPanel.RightRibbon })
                    {
                        r.AddTextElement().Text = "Ruhe in Frieden";
                        r.AddTextElement().Text = "Deine Familie";
                        string[] before = Pdfs();
                        Print(r, "PDF", false, false);
                        string[] info = TakePdf(before);
                        Assert.Contains("Pages:           1", info);
                        // "Page size:       566 x 2268 pts": 200 x 800 mm, rounded to 1/100 inch on the way
                        string[] size = info.First(l => l.StartsWith("Page size:")).Split(' ').Where(s => s.Length > 0).ToArray();
                        // Splitting on spaces and dropping empty parts leaves "Page", "size:",
                        // width, "x", height, "pts". Index 2 is the width and index 4 the height,
                        // each compared with mm / 25.4 * 72 points within 1 point; for example,
                        // 200 mm gives 566.9.
                        Assert.Equal(r.Design.mmWidth / 25.4 * 72, double.Parse(size[2]), 1.0);
                        Assert.Equal(r.Design.mmHeight / 25.4 * 72, double.Parse(size[4]), 1.0);
                    }
                }
            }
            finally
            {
                c.UseRibbonSizeAsPrinterPage = useRibbonSize;
                c.PrintCount = count;
                c.PrintDate = date;
            }
        }

        [Fact]
        public void AnInvalidPrinterIsReported()
        {
            using (Fixture.ShowMainForm())
            {
                string shown = null;
                Fixture.WhenDialogShows(f =>
                {
                    // Mono's message box keeps its text in a private field
                    shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    f.DialogResult = DialogResult.OK;
                });
                // Under Mono a name that is no CUPS queue throws in the PrinterName setter; the empty
                // name (frmPrint with no printer to choose) is the one that reaches Print as invalid.
                Print(RibbonPanel.LeftRibbon, "", false, false);
                // The expected message is formatted with the same empty name that was passed to
                // Print.
                Assert.Equal(string.Format(StringRes.Ribbon_Print_PrinterInvalid, ""), shown);
            }
        }

        [Fact]
        public void AReducedPageMovesTheElementsUpOnlyForThePage()
        {
            using (Fixture.ShowMainForm())
            {
                Ribbon r = RibbonPanel.LeftRibbon;
                RibbonElementText upper = r.AddTextElement(), lower = r.AddTextElement();
                upper.Text = "Oben";
                lower.Text = "Unten";
                // The texts sit at a quarter and half of the height and the picture just below the
                // upper text. The reduced page therefore starts at the upper text and must still
                // contain the picture.
                upper.Top = r.Height / 4;
                lower.Top = r.Height / 2;
                RibbonElementGraphic picture = r.AddGraphicElement();
                picture.FileName = RibbonPictureTests.NewPicture();
                picture.Top = r.Height / 4 + 10;
                // The positions before printing, compared with those seen during the preview and
                // after it.
                int[] mm = { upper.mmPositionTop, lower.mmPositionTop };
                int[] onPage = null;
                int pageHeight = 0;
                // During the preview the handler records the positions and the preview document's
                // paper height as they are while printing. It then closes the preview so Print
                // returns.
                Fixture.WhenDialogShows(f =>
                {
                    onPage = new[] { upper.mmPositionTop, lower.mmPositionTop };
                    pageHeight = ((PrintPreviewDialog)f).Document.DefaultPageSettings.PaperSize.Height;
                    f.Close();
                });
                Print(r, "PDF", true, true);
                // shifted in screen pixels, so a distance may come out 1 mm off
                Assert.Equal(0, onPage[0]);
                Assert.InRange(onPage[1], mm[1] - mm[0] - 1, mm[1] - mm[0] + 1);
                // The page runs from the upper text down to the design's bottom, in hundredths of
                // an inch: mm / 0.254. An 800 mm design with the upper text at 200 mm gives about
                // 600 / 0.254 = 2362.
                Assert.Equal(Utils.ToInt((r.Design.mmHeight - mm[0]) / 0.254, false), pageHeight);
                // After printing, the elements are back at their on-screen mm positions.
                Assert.Equal(mm, new[] { upper.mmPositionTop, lower.mmPositionTop });

                // The printed page starts with the elements: the blue picture is on it.
                string png = Path.Combine(Path.GetTempPath(), "seite-" + Guid.NewGuid().ToString("N") + ".png");
                try
                {
                    string[] before = Pdfs();
                    Print(r, "PDF", false, true);
                    TakePdf(before, png);
                    // The rendered page is searched for a strongly blue pixel. NewPicture fills
                    // its image with pure blue, so a hit shows the picture was printed on the
                    // shortened page.
                    using (Bitmap page = new Bitmap(png))
                        Assert.Contains(Enumerable.Range(0, page.Width * page.Height).Select(i => page.GetPixel(i % page.Width, i / page.Width)),
                            c => c.B > 200 && c.R < 60 && c.G < 60);
                }
                finally
                {
                    File.Delete(png);
                    File.Delete(picture.FileName);
                }

                // A print that fails on the page puts the elements back all the same.
                FailingText failing = new FailingText(r);
                // FailingText joins both the control tree and the element list, so it is drawn and
                // moved like the other elements.
                r.Controls.Add(failing);
                r.Elements.Add(failing);
                failing.Top = r.Height / 3;
                int failingMm = failing.mmPositionTop;
                // The failed print shows a dialog, which is answered with OK.
                Fixture.Answer(DialogResult.OK);
                Print(r, "PDF", false, true);
                Assert.Equal(mm, new[] { upper.mmPositionTop, lower.mmPositionTop });
                Assert.Equal(failingMm, failing.mmPositionTop);
            }
        }

        /// <summary>
        /// A text whose first drawing while printing throws, as a failing printer would.
        /// </summary>
        private class FailingText : RibbonElementText
        {
            /// <summary>
            /// Set on the first drawing while printing, so only that one drawing throws and later
            /// drawing goes through to the base class.
            /// </summary>
            private bool _failed;

            public FailingText(Ribbon r) : base(r)
            {
                Text = "Fehler";
            }

            protected override void DrawElement(Graphics g)
            {
                if (MyRibbon.IsPrinting && !_failed)
                {
                    _failed = true;
                    throw new InvalidOperationException("Druckfehler");
                }
                base.DrawElement(g);
            }
        }
    }
}
