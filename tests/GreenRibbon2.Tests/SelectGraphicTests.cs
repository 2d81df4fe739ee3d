/*
 * Builds a throwaway graphics folder holding two PNG files and a text file, points the shared
 * Config at it, and drives the graphic selection dialog twice: once picking the second list entry
 * and pressing OK, once pressing Cancel. Each handler queued through Fixture.WhenDialogShows runs
 * while ShowDialog blocks, so it must be queued before its ShowDialog call. GraphicsDirectory is
 * restored and the folder deleted in the finally block, whether or not the asserts pass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

using GreenRibbon2.BusinessLogic.Controls;
using GreenRibbon2.View;
using Xunit;

namespace GreenRibbon2.Tests
{
    public class SelectGraphicTests
    {
        [Fact]
        public void ListsTheFolderPicturesOkGivesThePathCancelNull()
        {
            // A GUID-named folder keeps repeated or parallel runs from seeing each other's files.
            string dir = Path.Combine(Path.GetTempPath(), "grafiken-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a.png");
            string b = Path.Combine(dir, "b.PNG");
            // Writing b before a means the order assertion cannot pass just by creation order, and
            // the upper-case extension of b.PNG must still be listed.
            foreach (string file in new[] { b, a })
                using (Bitmap bmp = new Bitmap(60, 20))
                    bmp.Save(file, ImageFormat.Png);
            // A non-picture file that the list is expected to leave out.
            File.WriteAllText(Path.Combine(dir, "liesmich.txt"), "kein Bild");
            string old = Config.Instance.GraphicsDirectory;
            Config.Instance.GraphicsDirectory = dir;
            try
            {
                using (Basic_frmSelectGraphic frm = new Basic_frmSelectGraphic())
                {
                    List<string> items = null;
                    Fixture.WhenDialogShows(f =>
                    {
                        ImageListbox list = (ImageListbox)f.Controls.Find("imageListbox1", true)[0];
                        items = list.Items.Cast<string>().ToList();
                        list.SelectedIndex = 1;
                        SettingsTests.Footer(f).OkButton.PerformClick();
                    });
                    frm.ShowDialog();
                    // The expected list is a then b, sorted, without the text file, so index 1
                    // picked above is b.
                    Assert.Equal(new[] { a, b }, items);
                    Assert.Equal(b, frm.SelectedGraphicFile);

                    Fixture.WhenDialogShows(f => SettingsTests.Footer(f).CancelButton.PerformClick());
                    frm.ShowDialog();
                    // Cancel is expected to clear the earlier selection rather than keep b.
                    Assert.Null(frm.SelectedGraphicFile);
                }
            }
            finally
            {
                Config.Instance.GraphicsDirectory = old;
                Directory.Delete(dir, true);
            }
        }
    }
}
