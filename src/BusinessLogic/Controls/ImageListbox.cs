/*
 * Owner-drawn list box that, once its window handle exists, fills itself with the picture files of
 * the configured graphics folder and draws each row as a thumbnail beside the file name. FillList
 * builds one thumbnail per file into a dictionary keyed by full path and adds that same path as
 * the item. OnDrawItem looks the thumbnail up by that key, so every item must have an entry. The
 * control owns the thumbnails and disposes them on each refill and on disposal.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GreenRibbon2.BusinessLogic.Controls
{
    /// <summary>
    /// Lists the pictures of Config.Instance.GraphicsDirectory with a thumbnail and the file name.
    /// The items are the full paths.
    /// </summary>
    public class ImageListbox : ListBox
    {
        /// <summary>
        /// Thumbnails fit in a 48-pixel square. With the 4 added to ItemHeight, each row keeps a
        /// 2-pixel margin above and below.
        /// </summary>
        private const int ThumbSize = 48;
        /// <summary>
        /// Written in lower case and matched against the lowered extension, so a file ending in
        /// .JPG is listed too.
        /// </summary>
        private static readonly string[] Extensions = { ".jpg", ".gif", ".bmp", ".png" };

        private readonly Dictionary<string, Image> _thumbs = new Dictionary<string, Image>();

        public ImageListbox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = ThumbSize + 4;
        }

        /// <summary>
        /// Full path of the selected picture, null when none is selected.
        /// </summary>
        public string SelectedFile
        {
            get { return SelectedItem as string; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // In the designer the list stays empty, so the settings and the folder are not read
            // there.
            if (!DesignMode)
            {
                FillList();
            }
        }

        private void FillList()
        {
            // Items are cleared before the thumbnails are disposed, so no redraw finds an item
            // whose thumbnail is already gone.
            Items.Clear();
            ReleaseThumbs();
            string dir = Config.Instance.GraphicsDirectory;
            // A missing folder leaves the list empty.
            if (!Directory.Exists(dir))
            {
                return;
            }
            List<string> files = new List<string>();
            foreach (string file in Directory.GetFiles(dir))
            {
                if (Array.IndexOf(Extensions, Path.GetExtension(file).ToLowerInvariant()) >= 0)
                {
                    files.Add(file);
                }
            }
            // Sorted by full path with case ignored. Since all paths share one folder, this is the
            // order of the file names.
            files.Sort(StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                // The picture is read once and only the thumbnail kept, so the file is not locked.
                using (Image img = Image.FromFile(file))
                {
                    // Scales to fit the square and never enlarges. A 200×100 picture gives f =
                    // min(1, min(0.24, 0.48)) = 0.24 and a 48×24 thumbnail; a 20×30 picture gives
                    // f = 1 and stays 20×30.
                    float f = Math.Min(1f, Math.Min((float)ThumbSize / img.Width, (float)ThumbSize / img.Height));
                    // Max(1, …) keeps each side at least one pixel. For example, a 1000×10 picture
                    // would otherwise get a height of 0.48, truncated to 0.
                    _thumbs[file] = img.GetThumbnailImage(Math.Max(1, (int)(img.Width * f)), Math.Max(1, (int)(img.Height * f)), null, IntPtr.Zero);
                }
                Items.Add(file);
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when an empty list is drawn with the focus.
            if (e.Index >= 0)
            {
                string file = (string)Items[e.Index];
                Image thumb = _thumbs[file];
                int x = e.Bounds.Left + 2;
                // The thumbnail is centred in the square, which starts 2 pixels from the row's
                // left and top edges. A 48×24 thumbnail is drawn at x + 0 and 12 pixels lower.
                e.Graphics.DrawImage(thumb, x + (ThumbSize - thumb.Width) / 2, e.Bounds.Top + 2 + (ThumbSize - thumb.Height) / 2, thumb.Width, thumb.Height);
                // Text starts 6 pixels right of the square, at Left + 56. Its width of
                // Bounds.Width − 56 ends at the row's right edge, and EndEllipsis shortens names
                // that do not fit.
                Rectangle textRect = new Rectangle(x + ThumbSize + 6, e.Bounds.Top, e.Bounds.Width - ThumbSize - 8, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, Path.GetFileName(file), e.Font, textRect, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
        }

        private void ReleaseThumbs()
        {
            foreach (Image thumb in _thumbs.Values)
            {
                thumb.Dispose();
            }
            _thumbs.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Thumbnails are released only on explicit disposal, that is, when disposing is
                // true.
                ReleaseThumbs();
            }
            base.Dispose(disposing);
        }
    }
}
