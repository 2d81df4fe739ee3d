using System.Collections.Generic;
using System.Drawing;

namespace GreenRibbon2.BusinessLogic.SessionManagement
{
    /// <summary>
    /// One ribbon half: background colour (ARGB), background picture and the elements in z-order.
    /// </summary>
    public class RibbonData
    {
        public int BackColor { get; set; }
        public string BackgroundImageFilename { get; set; }
        public List<RibbonElementData> Elements { get; set; }

        public RibbonData()
        {
            Elements = new List<RibbonElementData>();
        }

        public static RibbonData From(Ribbon ribbon)
        {
            RibbonData data = new RibbonData();
            data.BackColor = ribbon.BackColor.ToArgb();
            data.BackgroundImageFilename = ribbon.BackgroundImageFilename;
            foreach (RibbonElement element in ribbon.Elements)
                data.Elements.Add(RibbonElementData.From(element));
            return data;
        }

        /// <summary>
        /// Clears the ribbon and rebuilds it from this data.
        /// </summary>
        public void RestoreTo(Ribbon ribbon)
        {
            ribbon.Clear();
            ribbon.BackColor = Color.FromArgb(BackColor);
            if (!string.IsNullOrEmpty(BackgroundImageFilename))
                ribbon.SetBackgroundImage(BackgroundImageFilename);
            foreach (RibbonElementData element in Elements)
                element.AddTo(ribbon);
        }
    }
}
