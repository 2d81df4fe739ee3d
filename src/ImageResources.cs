/*
 * Holds the program's pictures as static read-only bitmaps, created once when the class is first
 * used. Each field is one shared instance, so a caller that disposes of it or draws on it changes
 * it for every other user.
 */
using System.Drawing;

namespace GreenRibbon2
{
    /// <summary>
    /// Pictures of the program. The art is missing: each one is a blank placeholder.
    /// </summary>
    public static class ImageResources
    {
        /// <summary>
        /// Most pictures are 16 by 16 pixels; pin_small is 8 by 8 and btnOptimalFont is 32 by 32.
        /// </summary>
        public static readonly Bitmap arrow_rotate_anticlockwise = Blank(16, 16);
        public static readonly Bitmap arrow_rotate_clockwise = Blank(16, 16);
        public static readonly Bitmap bg = Blank(16, 16);
        public static readonly Bitmap btnOptimalFont = Blank(32, 32);
        public static readonly Bitmap color_wheel = Blank(16, 16);
        public static readonly Bitmap cross = Blank(16, 16);
        public static readonly Bitmap page_white_edit = Blank(16, 16);
        public static readonly Bitmap pagebg = Blank(16, 16);
        public static readonly Bitmap pin = Blank(16, 16);
        public static readonly Bitmap pin_small = Blank(8, 8);
        public static readonly Bitmap shape_align_bottom = Blank(16, 16);
        public static readonly Bitmap shape_align_middle = Blank(16, 16);
        public static readonly Bitmap shape_align_middle_bottom = Blank(16, 16);
        public static readonly Bitmap shape_align_top = Blank(16, 16);
        public static readonly Bitmap to_center = Blank(16, 16);
        public static readonly Bitmap to_left = Blank(16, 16);
        public static readonly Bitmap to_right = Blank(16, 16);
        public static readonly Bitmap zoom_in = Blank(16, 16);
        public static readonly Bitmap zoom_out = Blank(16, 16);

        /// <summary>
        /// A transparent picture of that size.
        /// </summary>
        public static Bitmap Blank(int width, int height)
        {
            // The Bitmap constructor throws ArgumentException for a zero or negative size.
            return new Bitmap(width, height);
        }
    }
}
