using System.Diagnostics;

namespace GreenRibbon2
{
    /// <summary>
    /// Opens the help pages shipped in Resources/help.
    /// </summary>
    public static class HelpUtil
    {
        public static void OpenHelpPage(string page)
        {
            Process.Start(Config.Instance.RESOURCES_DIR + "help/" + page + ".html");
        }
    }
}
