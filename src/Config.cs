/*
 * Program settings held as one lazily created instance. The first read of Instance deserializes
 * the XML settings file or, when that file does not exist, uses a new object with the initializer
 * defaults. Save writes the current instance back, and Clone makes an independent copy by
 * round-tripping through the same serializer. The get-only fixed values are not serialized, while
 * the settable ones are. The attributes group and describe the settings for a property grid and
 * hide the internal ones from it.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using GreenRibbon2.BusinessLogic;

namespace GreenRibbon2
{
    /// <summary>
    /// Program settings. The user settings are kept as XML in the user's application-data folder,
    /// read on first use and written by Save(); the fixed values are no settings.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// Set by Instance on first read, or through the internal setter, which replaces the shared
        /// settings for every later caller.
        /// </summary>
        private static Config _instance;

        /// <summary>
        /// Folder of the settings file, the error log and the info log.
        /// </summary>
        public static readonly string SETTINGS_DIR = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Schleifendesigner");
        /// <summary>
        /// Static fields are initialized in textual order, so SETTINGS_DIR must stay above this
        /// line. Otherwise it would still be null here and Path.Combine would throw.
        /// </summary>
        private static readonly string SETTINGS_FILE = Path.Combine(SETTINGS_DIR, "settings.xml");
        /// <summary>
        /// Folder of the program's assembly. The resource paths and the default graphics folder are
        /// built on it.
        /// </summary>
        private static readonly string PROGRAM_DIR = Path.GetDirectoryName(typeof(Config).Assembly.Location);

        public static Config Instance
        {
            get
            {
                if (_instance == null)
                    _instance = Read();
                return _instance;
            }
            internal set { _instance = value; }
        }

        private static Config Read()
        {
            if (File.Exists(SETTINGS_FILE))
                using (FileStream fs = File.OpenRead(SETTINGS_FILE))
                    return (Config)new XmlSerializer(typeof(Config)).Deserialize(fs);
            return new Config();
        }

        /// <summary>
        /// Writes the user settings to the settings file.
        /// </summary>
        public void Save()
        {
            // The folder is created first because File.Create does not create missing directories.
            // An existing file is overwritten.
            Directory.CreateDirectory(SETTINGS_DIR);
            using (FileStream fs = File.Create(SETTINGS_FILE))
                new XmlSerializer(typeof(Config)).Serialize(fs, this);
        }

        /// <summary>
        /// A copy of the user settings, for a dialog that may be cancelled.
        /// </summary>
        public Config Clone()
        {
            XmlSerializer xs = new XmlSerializer(typeof(Config));
            using (MemoryStream ms = new MemoryStream())
            {
                xs.Serialize(ms, this);
                // Rewound so the deserializer reads what was just written.
                ms.Position = 0;
                return (Config)xs.Deserialize(ms);
            }
        }

        #region fixed values

        /// <summary>
        /// XmlSerializer skips get-only properties, so these never reach the settings file.
        /// Browsable(false) keeps them out of a property grid.
        /// </summary>
        [Browsable(false)] public string FILE_EXT { get { return ".grb"; } }
        [Browsable(false)] public string TEMPLATE_EXT { get { return ".grt"; } }
        [Browsable(false)] public string FILE_FILTER { get { return "Schleifen (*.grb)|*.grb|Vorlagen (*.grt)|*.grt"; } }
        [Browsable(false)] public string DEFAULT_FILENAME { get { return StringRes.MainForm_Newdesign; } }
        [Browsable(false)] public string MAILTO { get { return "feedback@localhost"; } }
        [Browsable(false)] public string PARTNER_PORTAL_URL { get { return "http://localhost/partner"; } }
        [Browsable(false)] public string AppVersion { get { return Application.ProductVersion; } }
        [Browsable(false)] public DateTime EXPIRES { get { return new DateTime(2027, 12, 31); } }
        /// <summary>
        /// Ends with a separator, so the paths below are built by plain concatenation.
        /// </summary>
        [Browsable(false)] public string RESOURCES_DIR { get { return Path.Combine(PROGRAM_DIR, "Resources") + Path.DirectorySeparatorChar; } }
        [Browsable(false)] public string BACKGRAPHICS_DIR { get { return RESOURCES_DIR + "backgrounds"; } }
        [Browsable(false)] public string DefaultTemplateFilename { get { return RESOURCES_DIR + "default" + TEMPLATE_EXT; } }

        #endregion

        #region window and counters

        /// <summary>
        /// Settable but hidden from the grid: these are saved in the file with the user settings
        /// but not offered for editing.
        /// </summary>
        [Browsable(false)] public int Left { get; set; } = 50;
        [Browsable(false)] public int Top { get; set; } = 50;
        [Browsable(false)] public int Width { get; set; } = 1024;
        [Browsable(false)] public int Height { get; set; } = 740;
        [Browsable(false)] public bool FullScreen { get; set; }
        [Browsable(false)] public int PrintCount { get; set; }
        [Browsable(false)] public string PrintDate { get; set; } = "";
        [Browsable(false)] public string UpdateToInstall { get; set; } = "";

        #endregion

        #region user settings

        /// <summary>
        /// Category and Description group and label each setting in a property grid.
        /// </summary>
        [Category("Layout"), Description("Automatisches Ausrichten nach dem Verschieben (0 = aus)")]
        public int AutoLayout { get; set; }
        [Category("Layout"), Description("Abstand zwischen den Elementen beim Ausrichten (Pixel)")]
        public int AutoLayoutMargin { get; set; } = 5;
        [Category("Text"), Description("Schriftart neuer Texte")]
        public string DefaultFont { get; set; } = "Arial";
        /// <summary>
        /// New text elements take this as their mmFontSize, and DefaultFont as their FontName.
        /// </summary>
        [Category("Text"), Description("Schriftgröße neuer Texte in mm")]
        public int DefaultFontSize { get; set; } = 30;
        /// <summary>
        /// RibbonElementText uses this as the most a text may be squeezed. A value of 40 lets
        /// CompressionFactor go down to 0.6.
        /// </summary>
        [Category("Text"), Description("Wie weit Texte höchstens gestaucht werden (Prozent)")]
        public int FontStretchFactor { get; set; } = 40;
        [Category("Text"), Description("Anpassung eines hineingezogenen Textes")]
        public AutoFontAdjustMode AutoFontAdjustment { get; set; }
        [Category("Ansicht"), Description("Hochwertige Bildschirmdarstellung")]
        public bool OptimizeRendering { get; set; } = true;
        [Category("Ansicht"), Description("Testseite mit mm-Raster anzeigen")]
        public bool ShowTestPage { get; set; }
        [Category("Ansicht"), Description("Rahmen der Elemente anzeigen")]
        public bool Debug { get; set; }
        [Category("Ansicht"), Description("Beide Schleifenhälften gemeinsam scrollen")]
        public bool RibbonViewScrollSync { get; set; } = true;
        [Category("Ansicht"), Description("Anzahl der Rückgängig-Schritte")]
        public int MaxUndoItems { get; set; } = 20;
        /// <summary>
        /// Depends on PROGRAM_DIR, which static initialization sets before any instance exists.
        /// ImageListbox lists the pictures of this folder.
        /// </summary>
        [Category("Ansicht"), Description("Ordner der Grafiken")]
        public string GraphicsDirectory { get; set; } = Path.Combine(PROGRAM_DIR, "Resources", "graphics");
        [Category("Dateien"), Description("Startordner zum Öffnen und Speichern")]
        public string InitialDirectory { get; set; } = "";
        [Category("Drucken"), Description("Drucktransformation (Drehung um 180°) ausschalten")]
        public bool DisablePrintTransformation { get; set; }
        [Category("Drucken"), Description("Prüfung der Druckerseite ausschalten")]
        public bool DisablePrinterPageCheck { get; set; }
        [Category("Drucken"), Description("Verschiebung nach links in mm")]
        public float LeftOffset { get; set; }
        [Category("Drucken"), Description("Ausrichtung auf der Seite: 0 zentriert, 1 links, -1 rechts")]
        public int PrintRibbonAlign { get; set; }
        [Category("Drucken"), Description("Die Schleifengröße als Druckerseite verwenden")]
        public bool UseRibbonSizeAsPrinterPage { get; set; } = true;
        [Category("Drucken"), Description("Nach dem Druck den Druckkopf nach rechts fahren")]
        public bool MovePrintHead { get; set; }
        [Category("Drucken"), Description("Steuerzeichen, die den Druckkopf nach rechts fahren")]
        public string EscPrinterHead2Right { get; set; } = "";
        [Category("Lizenz"), Description("Firma, auf die die Lizenz lautet")]
        public string CompanyName { get; set; } = "";
        [Category("Lizenz"), Description("Lizenzschlüssel")]
        public string LicenseKey { get; set; } = "";

        #endregion
    }
}
