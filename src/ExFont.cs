using System.Drawing;

namespace GreenRibbon2
{
    /// <summary>
    /// Creates fonts that fall back to the default family when a family is not installed.
    /// </summary>
    public static class ExFont
    {
        public static Font Create(string name, float size, FontStyle style, GraphicsUnit unit)
        {
            foreach (FontFamily family in FontFamily.Families)
                if (string.Equals(family.Name, name, System.StringComparison.OrdinalIgnoreCase))
                    return new Font(family, size, style, unit);
            return new Font(FontFamily.GenericSansSerif, size, style, unit);
        }
    }
}
