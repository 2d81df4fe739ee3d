/*
 * Draws a dialog header panel by hand in OnPaint. Text runs from a fixed left indent up to either
 * the right edge or the logo, whichever comes first. The title is measured first, because its
 * wrapped height decides where the hint begins. The hint fills the remaining height down to the
 * bottom line. Every property setter calls Invalidate, so a change shows on the next paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GreenRibbon2.ControlsLib
{
    /// <summary>
    /// Gradient dialog header: bold title, wrapped hint below it, optional logo at the right and a
    /// line along the bottom edge.
    /// </summary>
    public class DialogHeaderControl : ExPanel
    {
        /// <summary>
        /// Gap in pixels used on the left, on the right, and between the text and the logo.
        /// </summary>
        private const int Indent = 10;

        private Color _bottomLineColor = Color.Gray;
        private uint _bottomLineWidth = 1;
        /// <summary>
        /// Hint and title fonts are created here and replaced by their setters; the old font is not
        /// disposed in this class.
        /// </summary>
        private Font _hintFont = new Font(DefaultFont.FontFamily, 8.25F);
        private string _hintText = string.Empty;
        private Image _logoImage;
        private int _marginTop = 10;
        private Font _titleFont = new Font(DefaultFont.FontFamily, 12F, FontStyle.Bold);
        private string _titleText = string.Empty;

        public Color BottomLineColor
        {
            get { return _bottomLineColor; }
            set { _bottomLineColor = value; Invalidate(); }
        }

        public uint BottomLineWidth
        {
            get { return _bottomLineWidth; }
            set { _bottomLineWidth = value; Invalidate(); }
        }

        public Font HintFont
        {
            get { return _hintFont; }
            set { _hintFont = value; Invalidate(); }
        }

        public string HintText
        {
            get { return _hintText; }
            set { _hintText = value; Invalidate(); }
        }

        public Image LogoImage
        {
            get { return _logoImage; }
            set { _logoImage = value; Invalidate(); }
        }

        /// <summary>
        /// Distance in pixels from the top edge to the title.
        /// </summary>
        public int MarginTop
        {
            get { return _marginTop; }
            set { _marginTop = value; Invalidate(); }
        }

        public Font TitleFont
        {
            get { return _titleFont; }
            set { _titleFont = value; Invalidate(); }
        }

        public string TitleText
        {
            get { return _titleText; }
            set { _titleText = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Example: Width 700 gives right 690; a 48-pixel logo is drawn at x 642 and centred
            // vertically, then right becomes 632, so textWidth is 622.
            int right = Width - Indent;
            if (_logoImage != null)
            {
                right -= _logoImage.Width;
                g.DrawImage(_logoImage, right, (Height - _logoImage.Height) / 2, _logoImage.Width, _logoImage.Height);
                right -= Indent;
            }
            int textWidth = right - Indent;
            // The title is always drawn bold, even if TitleFont is not; this temporary font is
            // disposed after drawing.
            using (Font titleFont = new Font(_titleFont, _titleFont.Style | FontStyle.Bold))
            using (Brush textBrush = new SolidBrush(ForeColor))
            {
                // Passing textWidth makes MeasureString wrap, so titleSize.Height covers every
                // title line.
                SizeF titleSize = g.MeasureString(_titleText, titleFont, textWidth);
                g.DrawString(_titleText, titleFont, textBrush, new RectangleF(Indent, _marginTop, textWidth, titleSize.Height));
                // The hint starts 4 pixels below the measured title.
                float hintTop = _marginTop + titleSize.Height + 4;
                // The hint rectangle stops above the bottom line, so the hint wraps and is clipped
                // within it.
                g.DrawString(_hintText, _hintFont, textBrush, new RectangleF(Indent, hintTop, textWidth, Height - hintTop - _bottomLineWidth));
            }
            // A width of 0 draws no line; the line is painted last, over anything drawn beneath
            // it.
            if (_bottomLineWidth > 0)
            {
                using (Brush lineBrush = new SolidBrush(_bottomLineColor))
                {
                    g.FillRectangle(lineBrush, 0, Height - (int)_bottomLineWidth, Width, (int)_bottomLineWidth);
                }
            }
        }
    }
}
