namespace GreenRibbon2.LicenseManager
{
    /// <summary>
    /// Checks the licence of the company named in the settings with the vendor's licence service.
    /// </summary>
    public class Lm
    {
        public string CompanyName { get { return Config.Instance.CompanyName; } }

        public bool IsLicenseValid()
        {
            return new LicenseService().Validate(CompanyName, Config.Instance.LicenseKey);
        }
    }
}
