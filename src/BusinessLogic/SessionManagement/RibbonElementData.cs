/*
 * Flat, settable copy of a ribbon element's state, used for storing an element and rebuilding it.
 * From reads an element into a new instance, and AddTo creates a matching element on a ribbon. The
 * common placement values apply to both kinds. Text and picture values are filled only for their
 * own kind and keep their defaults otherwise.
 */
using System.Drawing;

namespace GreenRibbon2.BusinessLogic.SessionManagement
{
    /// <summary>
    /// Everything the user can set on one ribbon element, text or picture. Colours are ARGB ints.
    /// </summary>
    public class RibbonElementData
    {
        /// <summary>
        /// Decides which group of fields is filled and which kind of element AddTo creates.
        /// </summary>
        public bool IsText { get; set; }
        public int mmPositionTop { get; set; }
        public float mmHorizontalAlignment { get; set; }
        public int Rotation { get; set; }
        public float ScaleX { get; set; }
        public float ScaleY { get; set; }
        public float VerticalShearFactor { get; set; }
        public bool Pinned { get; set; }
        public StringAlignment TextAlignment { get; set; }

        public string Text { get; set; }
        public string FontName { get; set; }
        public int mmFontSize { get; set; }
        public FontStyle Style { get; set; }
        /// <summary>
        /// Stored through ToArgb, so a named colour comes back from FromArgb as an equal ARGB value
        /// without its name.
        /// </summary>
        public int TextColor { get; set; }
        public int ShadowColor { get; set; }
        public bool HasShadow { get; set; }
        public bool Outlined { get; set; }
        public float CompressionFactor { get; set; }
        public float LineSpacingFactor { get; set; }

        public string FileName { get; set; }
        public float ZoomFactor { get; set; }
        /// <summary>
        /// RotateFlipType as int, since the enum has several names per value.
        /// </summary>
        public int RotateFlip { get; set; }

        public static RibbonElementData From(RibbonElement element)
        {
            RibbonElementData data = new RibbonElementData();
            // Any element that is not text is treated as a picture. The element must therefore be
            // a RibbonElementText or a RibbonElementGraphic, or the cast below fails.
            data.IsText = element is RibbonElementText;
            data.mmPositionTop = element.mmPositionTop;
            data.mmHorizontalAlignment = element.mmHorizontalAlignment;
            data.Rotation = element.Rotation;
            data.ScaleX = element.ScaleX;
            data.ScaleY = element.ScaleY;
            data.VerticalShearFactor = element.VerticalShearFactor;
            data.Pinned = element.Pinned;
            data.TextAlignment = element.TextAlignment;
            if (data.IsText)
            {
                RibbonElementText t = (RibbonElementText)element;
                data.Text = t.Text;
                data.FontName = t.FontName;
                data.mmFontSize = t.mmFontSize;
                data.Style = t.Style;
                data.TextColor = t.TextColor.ToArgb();
                data.ShadowColor = t.ShadowColor.ToArgb();
                data.HasShadow = t.HasShadow;
                data.Outlined = t.Outlined;
                data.CompressionFactor = t.CompressionFactor;
                data.LineSpacingFactor = t.LineSpacingFactor;
            }
            else
            {
                RibbonElementGraphic g = (RibbonElementGraphic)element;
                data.FileName = g.FileName;
                data.ZoomFactor = g.ZoomFactor;
                data.RotateFlip = (int)g.RotateFlip;
            }
            return data;
        }

        /// <summary>
        /// Adds a new element built from this data to the ribbon; nothing is added when the ribbon
        /// refuses a new element.
        /// </summary>
        public void AddTo(Ribbon ribbon)
        {
            RibbonElement element;
            if (IsText)
            {
                // AddTextElement may return null. In that case nothing is set, and the null
                // reaches the check below.
                RibbonElementText t = ribbon.AddTextElement();
                if (t != null)
                {
                    t.FontName = FontName;
                    t.mmFontSize = mmFontSize;
                    t.Style = Style;
                    t.TextColor = Color.FromArgb(TextColor);
                    t.ShadowColor = Color.FromArgb(ShadowColor);
                    t.HasShadow = HasShadow;
                    t.Outlined = Outlined;
                    t.CompressionFactor = CompressionFactor;
                    t.LineSpacingFactor = LineSpacingFactor;
                    t.Text = Text;
                }
                element = t;
            }
            else
            {
                RibbonElementGraphic g = ribbon.AddGraphicElement();
                // As for text, a null from AddGraphicElement skips the picture values.
                if (g != null)
                {
                    g.FileName = FileName;
                    g.ZoomFactor = ZoomFactor;
                    g.RotateFlip = (RotateFlipType)RotateFlip;
                }
                element = g;
            }
            // Common values are applied only when an element was created.
            if (element == null)
                return;

            // Placement is set after the kind-specific values, for both kinds, through the base
            // type.
            element.mmHorizontalAlignment = mmHorizontalAlignment;
            element.Rotation = Rotation;
            element.ScaleX = ScaleX;
            element.ScaleY = ScaleY;
            element.VerticalShearFactor = VerticalShearFactor;
            element.Pinned = Pinned;
            element.TextAlignment = TextAlignment;
            // The Top setter recomputes mmPositionTop with rounding, so the stored value is set
            // after it.
            element.Top = ribbon.ConvertMm2Screen(mmPositionTop);
            element.mmPositionTop = mmPositionTop;
        }
    }
}
