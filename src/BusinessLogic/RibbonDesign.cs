/*
 * Holds a ribbon's size and margins in millimetres and keeps a list of them as semicolon-separated
 * lines in a designs file under the resources directory. GetDesigns reads that file and
 * SaveDesigns overwrites it. Before reading, a legacy file is moved into the current file's place
 * when that file is missing. The px properties convert millimetres at 100 units per inch.
 */
namespace GreenRibbon2.BusinessLogic
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;

    [Browsable(true)]
    public sealed class RibbonDesign
    {
        private static string OLD_DESIGNS_FILE1 = (Config.Instance.RESOURCES_DIR + "greenschleife.dsg");
        private static string OLD_DESIGNS_FILE2 = (Config.Instance.RESOURCES_DIR + "greenribbon.dsg");
        public static string DESIGNS_FILE = (Config.Instance.RESOURCES_DIR + StringRes.RibbonDesigns_Filename);

        /// <summary>
        /// Every construction checks for legacy files and may move one, including each design built
        /// while reading.
        /// </summary>
        public RibbonDesign()
        {
            this.Init();
            RenameOldDesignFiles();
        }

        private void Init()
        {
            this.mmWidth = 200;
            this.mmHeight = 800;
            this.mmBorderLeft = 20;
            this.mmBorderTop = 50;
            this.mmBorderRight = 20;
            this.mmBorderBottom = 50;
            this.IsVertical = false;
            this.Description = "Standard";
            this.SyncTextFormat = false;
        }

        /// <summary>
        /// A kept line must split into exactly seven fields:
        /// description;height;width;left;right;top;bottom. Blank lines, lines starting with # and
        /// lines with any other field count are skipped, and a non-numeric number makes
        /// Convert.ToInt32 throw. Example: Roll;800;200;20;20;50;50 gives an 800x200 mm design with
        /// 20 mm side margins and 50 mm top and bottom margins.
        /// </summary>
        public static List<RibbonDesign> GetDesigns()
        {
            // A legacy file is moved first, so the first read already finds it.
            RenameOldDesignFiles();
            List<RibbonDesign> list = new List<RibbonDesign>();
            if (File.Exists(DESIGNS_FILE))
            {
                using (StreamReader reader = new StreamReader(DESIGNS_FILE, Encoding.Default))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        if ((line.Length > 0) && !line.Trim().StartsWith("#"))
                        {
                            string[] fields = line.Split(';');
                            if (fields.Length == 7)
                            {
                                RibbonDesign design = new RibbonDesign();
                                design.mmHeight = Convert.ToInt32(fields[1]);
                                design.mmWidth = Convert.ToInt32(fields[2]);
                                design.mmBorderLeft = Convert.ToInt32(fields[3]);
                                design.mmBorderRight = Convert.ToInt32(fields[4]);
                                design.mmBorderTop = Convert.ToInt32(fields[5]);
                                design.mmBorderBottom = Convert.ToInt32(fields[6]);
                                design.Description = fields[0];
                                design.IsVertical = false;
                                design.ViewMode = RibbonViewMode.EDITABLE;
                                list.Add(design);
                            }
                        }
                    }
                }
            }
            // A missing or unusable file still yields one default 800x200 mm design.
            if (list.Count == 0)
            {
                list.Add(new RibbonDesign());
            }
            return list;
        }

        /// <summary>
        /// Writes the fields in the order GetDesigns expects. A Description containing ';' makes
        /// more than seven fields, so that line is skipped when read back. IsVertical,
        /// SyncTextFormat and ViewMode are not written.
        /// </summary>
        public static void SaveDesigns(List<RibbonDesign> list)
        {
            using (StreamWriter writer = new StreamWriter(DESIGNS_FILE, false, Encoding.Default))
            {
                foreach (RibbonDesign design in list)
                {
                    writer.WriteLine(design.Description + ";" + design.mmHeight + ";" + design.mmWidth + ";" + design.mmBorderLeft + ";" + design.mmBorderRight + ";" + design.mmBorderTop + ";" +
                        design.mmBorderBottom);
                }
                writer.Flush();
                writer.Close();
            }
        }

        /// <summary>
        /// Acts only while the current file is absent; the first legacy file wins, and with both
        /// present the second stays where it is.
        /// </summary>
        private static void RenameOldDesignFiles()
        {
            if (!File.Exists(DESIGNS_FILE))
            {
                if (File.Exists(OLD_DESIGNS_FILE1))
                {
                    File.Move(OLD_DESIGNS_FILE1, DESIGNS_FILE);
                }
                if (File.Exists(OLD_DESIGNS_FILE2) && !File.Exists(DESIGNS_FILE))
                {
                    File.Move(OLD_DESIGNS_FILE2, DESIGNS_FILE);
                }
            }
        }

        public int mmBorderLeft { get; set; }

        public int mmBorderTop { get; set; }

        public int mmBorderRight { get; set; }

        public int mmBorderBottom { get; set; }

        public int mmWidth { get; set; }

        public int mmHeight { get; set; }

        public bool IsVertical { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// GetDesigns sets EDITABLE; a new design keeps the enum's default value.
        /// </summary>
        [XmlIgnore]
        public RibbonViewMode ViewMode { get; set; }

        public bool SyncTextFormat { get; set; }

        /// <summary>
        /// Height comes first, e.g. Standard (800mm x 200mm) for the default.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return string.Format("{0} ({1}mm x {2}mm)", this.Description, this.mmHeight, this.mmWidth);
            }
        }

        [XmlIgnore]
        public float pxWidth
        {
            // Dividing by 0.254 gives 100 units per inch: 200 mm is about 787.4.
            get
            {
                return (float) (this.mmWidth / 0.254);
            }
        }

        [XmlIgnore]
        public float pxHeight
        {
            get
            {
                return (float) (this.mmHeight / 0.254);
            }
        }
    }
}
