using System;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using GreenRibbon2.BusinessLogic;

namespace GreenRibbon2.DataAccess
{
    /// <summary>
    /// Opens a ribbon file and restores both halves from it.
    /// </summary>
    public class RibbonFileLoader
    {
        /// <summary>
        /// The design of the last file loaded successfully.
        /// </summary>
        public RibbonDesign Design { get; private set; }

        /// <summary>
        /// Returns false, after a message, when the file is missing or no ribbon file; the open
        /// ribbons are then left as they are.
        /// </summary>
        public bool Load(string fileName)
        {
            RibbonFile_V25 file = new RibbonFile_V25();
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                    file.Restore((RibbonFile_V25)new XmlSerializer(typeof(RibbonFile_V25)).Deserialize(stream));
            }
            catch (Exception)
            {
                MessageBox.Show(string.Format(StringRes.RibbonFileLoader_LoadFailed, fileName),
                    StringRes.RibbonFileLoader_LoadFailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Design = file.DesignLeft;
            return true;
        }
    }
}
