using System.Drawing;

namespace GreenRibbon2.Resources
{
    /// <summary>
    /// The ribbon colour scheme offered in the ribbon's context menu.
    /// </summary>
    public class Colors
    {
        public Color[] RibbonBgColors = new Color[]
        {
            Color.FromArgb(0, 100, 0),
            Color.FromArgb(34, 139, 34),
            Color.FromArgb(46, 125, 50),
            Color.FromArgb(60, 179, 113),
            Color.FromArgb(85, 139, 47),
            Color.FromArgb(107, 142, 35),
            Color.FromArgb(144, 238, 144),
            Color.FromArgb(193, 225, 193)
        };
    }
}
