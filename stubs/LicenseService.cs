namespace GreenRibbon2.LicenseManager
{
    /// <summary>
    /// Stand-in for the vendor's licence service, which cannot be had here. It refuses every
    /// licence, so the program runs as its test version.
    /// </summary>
    public class LicenseService
    {
        public bool Validate(string companyName, string licenseKey)
        {
            return false;
        }
    }
}
