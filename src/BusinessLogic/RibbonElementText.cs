/*
 * Text element of a ribbon that measures and draws its lines as a graphics path, with the font
 * size kept in millimetres and converted to pixels through the ribbon's ScreenRatio. InitElement
 * returns the size that DrawElement later fills within MyBox. Both split the text the same way and
 * apply CompressionFactor and LineSpacingFactor alike, so the two must change together. The
 * optimal-size helpers work in millimetres against the design's width less its borders. The dialog
 * and toolbar handlers change the format, record undo steps and mark the ribbon dirty.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GreenRibbon2.View;

namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// Text element of a ribbon: one or more lines in a font whose size is kept in millimetres,
    /// squeezed horizontally by CompressionFactor, with an optional shadow and outline.
    /// </summary>
    public class RibbonElementText : RibbonElement
    {
        /// <summary>
        /// Never null, because the Text setter turns null into an empty string; Lines and the
        /// measuring rely on this.
        /// </summary>
        private string _text = "";

        public RibbonElementText(Ribbon containingRibbon)
        {
            this.MyRibbon = containingRibbon;
            this.TextAlignment = StringAlignment.Center;
            this.FontName = Config.Instance.DefaultFont;
            this.mmFontSize = Config.Instance.DefaultFontSize;
            this.TextColor = Color.Black;
            this.ShadowColor = Color.Gray;
            this.CompressionFactor = 1f;
            this.LineSpacingFactor = 1f;

            // As pictures, new texts on vertical ribbons are turned to run along the ribbon.
            this.Rotation = this.MyRibbon.Design.IsVertical ? 270 : 0;
        }

        public override string Text
        {
            get { return _text; }
            set { _text = value ?? ""; }
        }

        public string FontName { get; set; }

        /// <summary>
        /// Font size in millimetres. Multiplied by the ribbon's ScreenRatio, it gives the pixel
        /// size of the font used for measuring and drawing.
        /// </summary>
        public int mmFontSize { get; set; }

        public FontStyle Style { get; set; }

        public Color TextColor { get; set; }

        public Color ShadowColor { get; set; }

        public bool HasShadow { get; set; }

        public bool Outlined { get; set; }

        /// <summary>
        /// Horizontal squeeze of the text, 1 = none.
        /// </summary>
        public float CompressionFactor { get; set; }

        /// <summary>
        /// Multiplies the font height to give the distance between line tops; 1 keeps the font's
        /// own spacing.
        /// </summary>
        public float LineSpacingFactor { get; set; }

        private string[] Lines
        {
            // Line breaks may be \r\n or \n, since every \r is dropped before splitting. An empty
            // text still yields one empty line, so an empty element has zero width but the height
            // of one line.
            get { return _text.Replace("\r", "").Split('\n'); }
        }

        private Font CreateFont(float pxSize)
        {
            // Sizes are in pixels. The floor of 0.1 keeps a valid font when the computed size is 0
            // or negative.
            return ExFont.Create(this.FontName, Math.Max(pxSize, 0.1f), this.Style, GraphicsUnit.Pixel);
        }

        private static float LineWidth(Graphics g, Font font, string line)
        {
            // GenericTypographic leaves out the padding of the default string format, so that
            // padding is not counted in the width.
            return g.MeasureString(line, font, PointF.Empty, StringFormat.GenericTypographic).Width;
        }

        protected override SizeF InitElement(Graphics g)
        {
            using (Font font = CreateFont(this.mmFontSize * this.MyRibbon.ScreenRatio))
            {
                // Width is the widest line after squeezing. Height is lines × font height ×
                // spacing; for example, two lines at a 20-pixel font height and spacing 1.5 give
                // 60.
                float width = 0;
                foreach (string line in this.Lines)
                    width = Math.Max(width, LineWidth(g, font, line) * this.CompressionFactor);
                return new SizeF(width, this.Lines.Length * font.GetHeight(g) * this.LineSpacingFactor);
            }
        }

        protected override void DrawElement(Graphics g)
        {
            // When the ribbon prints only shadows, the shadow is drawn below and the text itself
            // is left out.
            bool shadowOnly = this.MyRibbon.TextShadowPrintMode == TextboxShadowPrintMode.SHADOWONLY;
            using (Font font = CreateFont(this.mmFontSize * this.MyRibbon.ScreenRatio))
            using (GraphicsPath path = new GraphicsPath())
            {
                // Line tops are spaced by the same height that InitElement uses, so the lines fill
                // the measured box.
                float lineHeight = font.GetHeight(g) * this.LineSpacingFactor;
                string[] lines = this.Lines;
                for (int i = 0; i < lines.Length; i++)
                {
                    // Each line is aligned on its own squeezed width. In a 200-pixel box, a
                    // 150-pixel line starts 25 pixels in when centred, 50 when aligned far, and at
                    // the left edge when near.
                    float width = LineWidth(g, font, lines[i]) * this.CompressionFactor;
                    float x = this.MyBox.Left;
                    if (this.TextAlignment == StringAlignment.Center)
                        x += (this.MyBox.Width - width) / 2f;
                    else if (this.TextAlignment == StringAlignment.Far)
                        x += this.MyBox.Width - width;
                    using (GraphicsPath linePath = new GraphicsPath())
                    using (Matrix m = new Matrix())
                    {
                        // The line is outlined at the origin so that the matrix alone places it.
                        // font.Size is in pixels because the font was created in pixels.
                        linePath.AddString(lines[i], font.FontFamily, (int)font.Style, font.Size, PointF.Empty, StringFormat.GenericTypographic);
                        // Matrix operations prepend by default, so the points are first scaled by
                        // CompressionFactor around the origin and then moved. This makes x an
                        // unscaled position, and the squeeze does not shift the line sideways.
                        m.Translate(x, this.MyBox.Top + i * lineHeight);
                        m.Scale(this.CompressionFactor, 1f);
                        linePath.Transform(m);
                        // Adding an empty path (a blank line) crashes libgdiplus.
                        if (linePath.PointCount > 0)
                            path.AddPath(linePath, false);
                    }
                }

                // The shadow is a shifted copy of all lines, drawn first so that the text covers
                // it.
                if (this.HasShadow)
                {
                    // The offset grows with the font: a 40-pixel font gives 2 pixels, while small
                    // fonts keep 1.
                    float offset = Math.Max(1f, font.Size * 0.05f);
                    using (GraphicsPath shadow = (GraphicsPath)path.Clone())
                    using (Matrix m = new Matrix())
                    using (Brush brush = new SolidBrush(this.ShadowColor))
                    {
                        m.Translate(offset, offset);
                        shadow.Transform(m);
                        g.FillPath(brush, shadow);
                    }
                }
                // With HasShadow false, this mode draws nothing at all.
                if (shadowOnly)
                    return;

                // Outlined text is stroked instead of filled, with a pen of 3 % of the font size
                // and at least 1 pixel, e.g. 1.2 for a 40-pixel font.
                if (this.Outlined)
                    using (Pen pen = new Pen(this.TextColor, Math.Max(1f, font.Size * 0.03f)))
                        g.DrawPath(pen, path);
                else
                    using (Brush brush = new SolidBrush(this.TextColor))
                        g.FillPath(brush, path);
            }
        }

        /// <summary>
        /// Width of the longest line in mm at the given size, without compression.
        /// </summary>
        private float mmLongestLine(string text, int mmSize)
        {
            // Measuring needs a Graphics, which a 1×1 bitmap provides. The width at a 100-pixel
            // font is scaled linearly to mmSize, so a longest line of 250 at 100 gives 2.5 at size
            // 1. The given text is measured, not the element's own.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            using (Font font = CreateFont(100f))
            {
                float width = 0;
                foreach (string line in text.Replace("\r", "").Split('\n'))
                    width = Math.Max(width, LineWidth(g, font, line));
                return width * mmSize / 100f;
            }
        }

        private int mmAvailableWidth
        {
            // Width of the ribbon design between its left and right borders.
            get { return this.MyRibbon.Design.mmWidth - this.MyRibbon.Design.mmBorderLeft - this.MyRibbon.Design.mmBorderRight; }
        }

        /// <summary>
        /// Sets mmFontSize to the largest size at which the longest line fits between the margins.
        /// </summary>
        public void CalculateOptimalFontSize(string text)
        {
            // The available width divided by the squeezed width at size 1 gives the size. For
            // example, 180 available and 2.5 × 0.8 = 2 per unit give 90. An empty text measures 0
            // and leaves mmFontSize unchanged; otherwise the result is at least 1.
            float mmAtOne = mmLongestLine(text, 1) * this.CompressionFactor;
            if (mmAtOne > 0)
                this.mmFontSize = Math.Max(1, (int)Math.Floor(mmAvailableWidth / mmAtOne));
        }

        /// <summary>
        /// Sets CompressionFactor so that the longest line fits between the margins: 1 at most,
        /// never below 1 - FontStretchFactor / 100.
        /// </summary>
        public void CalculateOptimalCompressFactor(string text)
        {
            float width = mmLongestLine(text, this.mmFontSize);
            // With FontStretchFactor 40, a 300-wide line in 180 gives 0.6, which equals the floor
            // of 0.6; a 150-wide line gives 1.2, clamped to 1. An empty text gives 1.
            float factor = width > 0 ? mmAvailableWidth / width : 1f;
            this.CompressionFactor = Math.Max(1f - Config.Instance.FontStretchFactor / 100f, Math.Min(1f, factor));
        }

        /// <summary>
        /// Opens the text dialog with the text and the element's format. OK applies them and returns
        /// true; an element left empty is dropped from the ribbon.
        /// </summary>
        public bool ShowDialog(string text)
        {
            // The ribbon is taken first and used after the dialog for the clean-up and refresh.
            // CompressionFactor and LineSpacingFactor are not passed to the dialog and stay as
            // they are.
            Ribbon ribbon = this.MyRibbon;
            frmText frm = new frmText();
            frm.RibbonText = text;
            frm.FontName = this.FontName;
            frm.FontStyle = this.Style;
            frm.mmFontSize = this.mmFontSize;
            frm.TextColor = this.TextColor;
            frm.HasShadow = this.HasShadow;
            frm.ShadowColor = this.ShadowColor;
            frm.Outlined = this.Outlined;
            bool isOk = frm.ShowDialog() == DialogResult.OK;
            if (isOk)
            {
                this.Text = frm.RibbonText;
                this.FontName = frm.FontName;
                this.Style = frm.FontStyle;
                this.mmFontSize = frm.mmFontSize;
                this.TextColor = frm.TextColor;
                this.HasShadow = frm.HasShadow;
                this.ShadowColor = frm.ShadowColor;
                this.Outlined = frm.Outlined;
                ribbon.IsDirty = true;
                // With synchronised format, the text elements on both ribbons of the panel take on
                // this element's format.
                if (ribbon.Design.SyncTextFormat)
                {
                    RibbonPanel.LeftRibbon.Elements.FormatTextElements(this);
                    RibbonPanel.RightRibbon.Elements.FormatTextElements(this);
                }
            }
            frm.Dispose();
            // Runs on OK and on cancel alike, so an element left empty is removed either way.
            ribbon.DeleteRedundantTextElements();
            ribbon.MyRibbonContainer.MyRibbonPanel.Refresh();
            return isOk;
        }

        public override void InitControl()
        {
            // Pressing Delete on the element goes through the same handler as the toolbar's delete
            // button, including its undo step.
            this.KeyDown += new KeyEventHandler(RibbonElementText_KeyDown);
            AddToolbarButton(StringRes.Toolbar_EditText, ImageResources.page_white_edit, RibbonElementText_EditClick);
            AddToolbarButton(StringRes.Toolbar_DeleteGraphic, ImageResources.cross, RibbonElementText_DeleteClick);
            AddToolbarButton(StringRes.Toolbar_PinGraphic, ImageResources.pin, RibbonElementText_PinClick);
            this.ContextToolbar.AddItem(new ToolStripSeparator());
            AddToolbarButton(StringRes.ToolBar_ElementToLeft, ImageResources.to_left, RibbonElementText_ToLeftClick);
            AddToolbarButton(StringRes.Toolbar_CenterAlign, ImageResources.to_center, RibbonElementText_CenterClick);
            AddToolbarButton(StringRes.Toolbar_ElementToRight, ImageResources.to_right, RibbonElementText_ToRightClick);
        }

        private void AddToolbarButton(string text, Image image, EventHandler handler)
        {
            ToolStripButton button = new ToolStripButton(text, image, handler);
            // The buttons show only their images; ToolStripButton shows the text as its tooltip by
            // default.
            button.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ContextToolbar.AddItem(button);
        }

        private void RibbonElementText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                RibbonElementText_DeleteClick(this, EventArgs.Empty);
        }

        /// <summary>
        /// Records an undo step and marks the ribbon dirty before a change from the toolbar.
        /// </summary>
        private void BeginChange()
        {
            // The undo step is recorded before the change, so undoing returns to the state shown
            // before the click.
            _undoManager.Add();
            this.MyRibbon.IsDirty = true;
        }

        private void RibbonElementText_EditClick(object sender, EventArgs e)
        {
            // The undo step is recorded even if the dialog is then cancelled.
            BeginChange();
            this.ShowDialog(this.Text);
        }

        private void RibbonElementText_DeleteClick(object sender, EventArgs e)
        {
            BeginChange();
            // The ribbon is kept in a local because the element is disposed before the ribbon is
            // redrawn.
            Ribbon ribbon = this.MyRibbon;
            ribbon.Elements.Remove(this);
            this.Dispose();
            ribbon.Redraw();
        }

        private void RibbonElementText_PinClick(object sender, EventArgs e)
        {
            BeginChange();
            this.Pinned = !this.Pinned;
            this.Redraw();
        }

        private void RibbonElementText_ToLeftClick(object sender, EventArgs e)
        {
            BeginChange();
            // Moves by 5 per click, or by 1 when Ctrl alone is held. Ctrl combined with another
            // modifier counts as a plain click.
            this.mmHorizontalAlignment -= (Control.ModifierKeys == Keys.Control) ? 1 : 5;
            this.TextAlignment = StringAlignment.Near;
            this.Redraw();
        }

        private void RibbonElementText_CenterClick(object sender, EventArgs e)
        {
            BeginChange();
            // Centring resets the offset to 0 instead of stepping it.
            this.mmHorizontalAlignment = 0;
            this.TextAlignment = StringAlignment.Center;
            this.Redraw();
        }

        private void RibbonElementText_ToRightClick(object sender, EventArgs e)
        {
            BeginChange();
            this.mmHorizontalAlignment += (Control.ModifierKeys == Keys.Control) ? 1 : 5;
            this.TextAlignment = StringAlignment.Far;
            this.Redraw();
        }
    }
}
