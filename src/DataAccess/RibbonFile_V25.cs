using System.Xml;
using System.Xml.Serialization;
using GreenRibbon2.BusinessLogic;
using GreenRibbon2.BusinessLogic.SessionManagement;

namespace GreenRibbon2.DataAccess
{
    /// <summary>
    /// State of both ribbon halves, used as undo snapshot and, as XML, as ribbon file.
    /// </summary>
    public class RibbonFile_V25
    {
        public RibbonDesign DesignLeft { get; set; }
        public RibbonData Left { get; set; }
        public RibbonData Right { get; set; }

        /// <summary>
        /// Returns the current state of both halves as a new object.
        /// </summary>
        public RibbonFile_V25 Save()
        {
            RibbonFile_V25 data = new RibbonFile_V25();
            data.DesignLeft = RibbonPanel.LeftRibbon.Design;
            data.Left = RibbonData.From(RibbonPanel.LeftRibbon);
            data.Right = RibbonData.From(RibbonPanel.RightRibbon);
            return data;
        }

        public void Save(string fileName)
        {
            // Line breaks are written as entities so that "\r\n" in texts survives reading.
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Entitize;
            using (XmlWriter writer = XmlWriter.Create(fileName, settings))
                new XmlSerializer(typeof(RibbonFile_V25)).Serialize(writer, Save());
        }

        /// <summary>
        /// Rebuilds both halves from data and takes over its design; the caller applies the design.
        /// </summary>
        public void Restore(RibbonFile_V25 data)
        {
            DesignLeft = data.DesignLeft;
            DesignLeft.ViewMode = RibbonViewMode.EDITABLE;
            data.Left.RestoreTo(RibbonPanel.LeftRibbon);
            data.Right.RestoreTo(RibbonPanel.RightRibbon);
        }
    }
}
