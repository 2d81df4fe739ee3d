using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using GreenRibbon2.LicenseManager;

namespace GreenRibbon2
{
    /// <summary>
    /// Properties of this build's edition: the Basic edition, which runs as a test version while
    /// the licence is not valid.
    /// </summary>
    public class EditionManager
    {
        public bool IsFreeware { get { return false; } }

        public bool NonRegisteredMode { get { return !new Lm().IsLicenseValid(); } }

        public string AppName { get { return Application.ProductName; } }

        public Icon AppIcon { get { return Icon.FromHandle(ImageResources.Blank(32, 32).GetHicon()); } }

        public Image AppLogoSmall { get { return ImageResources.Blank(120, 48); } }

        /// <summary>
        /// The most elements one ribbon half may hold.
        /// </summary>
        public int MaxRibbonElements { get { return 20; } }
    }
}
