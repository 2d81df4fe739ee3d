/*
 * Holds the program's German user-interface texts as constants, grouped by a prefix that names the
 * screen or part using them. Some texts contain composite-format placeholders such as {0}, and
 * each needs exactly that many arguments when formatted. Being const, every value is copied into
 * each compiled use site.
 */
namespace GreenRibbon2
{
    /// <summary>
    /// Texts of the program (German).
    /// </summary>
    public static class StringRes
    {
        /// <summary>
        /// Plain answer words, also usable for yes/no values inside other texts.
        /// </summary>
        public const string Yes = "Ja";
        public const string No = "Nein";
        public const string HierKlicken = "Hier klicken";

        public const string MainForm_Newdesign = "Neue Schleife";
        /// <summary>
        /// Says that printouts of an unregistered copy carry the word TESTVERSION.
        /// </summary>
        public const string MainForm_NotRegisteredRunAsTestversion = "Das Programm ist nicht registriert und läuft als Testversion. Ausdrucke tragen den Schriftzug TESTVERSION.";
        /// <summary>
        /// {0} is filled with the name the copy is registered to.
        /// </summary>
        public const string MainForm_RegisteredTo = "Registriert für {0}";
        public const string MainForm_RibbonChanged = "Schleife geändert";
        public const string MainForm_SaveChangedRibbon = "Die Schleife wurde geändert. Sollen die Änderungen gespeichert werden?";
        public const string MainForm_StatusLabelAppTypeFreeware = "Freeware";
        public const string MainForm_TestVersion = "Testversion";
        public const string MainForm_TitleUpdateAvailable = "Update verfügbar";
        public const string MainForm_TitleVersionOutOfDate = "Version abgelaufen";
        /// <summary>
        /// {0} is filled with what the update is of.
        /// </summary>
        public const string MainForm_UpdateForInstallationAvailable = "Ein Update von {0} liegt zur Installation bereit. Jetzt installieren?";
        public const string MainForm_VersionOutOfDate = "Diese Version ist abgelaufen. Bitte installieren Sie eine neue Version.";

        /// <summary>
        /// A file name rather than a display text, so changing it changes where designs are read
        /// and written.
        /// </summary>
        public const string RibbonDesigns_Filename = "designs.dsg";
        /// <summary>
        /// {0} is the path of the file that failed to open.
        /// </summary>
        public const string RibbonFileLoader_LoadFailed = "Die Datei '{0}' konnte nicht geöffnet werden. Sie fehlt oder ist keine Schleifendatei.";
        public const string RibbonFileLoader_LoadFailedTitle = "Datei öffnen";
        /// <summary>
        /// Two fragments, neither a full sentence on its own.
        /// </summary>
        public const string RibbonElemGraphic_File = "Datei";
        public const string RibbonElemGraphic_NotAvailable = "ist nicht verfügbar";
        /// <summary>
        /// Hint for a pinned element, which alignment leaves where it is.
        /// </summary>
        public const string RibbonElement_PinnedHint = "Dieses Element ist angeheftet und wird beim Ausrichten nicht verschoben.";

        public const string RibbonPanel_ButtonBarLabelAlign = "Ausrichten";
        public const string RibbonPanel_BtnAlignTopText = "Oben";
        /// <summary>
        /// The keys F6 to F9 named in these tooltips are only text; they bind no keys.
        /// </summary>
        public const string RibbonPanel_BtnAlignTopToolTip = "Alle Elemente oben ausrichten (F6)";
        public const string RibbonPanel_BtnAlignMiddleText = "Mitte";
        public const string RibbonPanel_BtnAlignMiddleToolTip = "Alle Elemente in der Mitte ausrichten (F7)";
        public const string RibbonPanel_BtnAlignBottomText = "Unten";
        public const string RibbonPanel_BtnAlignBottomToolTip = "Alle Elemente unten ausrichten (F8)";
        public const string RibbonPanel_BtnAlignBottomMiddleText = "Mitte unten";
        public const string RibbonPanel_BtnAlignBottomMiddleToolTip = "Beide Hälften unten auf gleicher Höhe ausrichten (F9)";
        public const string RibbonPanel_ButtonBarLabelRotate = "Drehen";
        public const string RibbonPanel_BtnRotateAllLeftText = "Links";
        /// <summary>
        /// Rotation steps are 90 degrees in either direction.
        /// </summary>
        public const string RibbonPanel_BtnRotateAllLeftToolTip = "Alle Elemente um 90° nach links drehen";
        public const string RibbonPanel_BtnRotateAllRightText = "Rechts";
        public const string RibbonPanel_BtnRotateAllRightToolTip = "Alle Elemente um 90° nach rechts drehen";
        public const string RibbonPanel_btnOptimalFontText = "Optimale Schrift";
        /// <summary>
        /// Applies to the texts of both halves at once.
        /// </summary>
        public const string RibbonPanel_btnOptimalFontToolTip = "Alle Texte beider Hälften auf die gleiche, passende Größe bringen";
        public const string RibbonPanel_ButtonBar_SyncFontLabel = "Format";
        public const string RibbonPanel_ButtonBar_SyncFontHint = "Format eines Textes auf alle Texte übertragen";
        public const string RibbonPanel_ButtonBar_LabelZoom = "Zoom";
        public const string RibbonPanel_ButtonBar_ZoomTooltip = "Vergrößerte Ansicht ein- und ausschalten";

        public const string Ribbon_ContextMenu_RibbonElements = "Elemente";
        public const string Ribbon_ContextMenu_AddTextelementTitle = "Text hinzufügen...";
        public const string Ribbon_ContextMenu_AddTextelementHint = "Fügt der Schleife einen neuen Text hinzu";
        public const string Ribbon_ContextMenu_Backgrounds = "Hintergrund";
        public const string Ribbon_ContextMenu_BackgroundsNoBg = "Kein Hintergrund";
        public const string Ribbon_ContextMenu_BackgroundsBg = "Hintergrundbild...";
        public const string Ribbon_ContextMenu_BackgroundsSelColor = "Farbe wählen...";
        public const string Ribbon_ContextMenu_NotInFreeware = "In der Freeware nicht verfügbar";
        /// <summary>
        /// {0} takes the file pattern list for the file dialog filter.
        /// </summary>
        public const string Ribbon_ContextMenu_SelectGfxFileFilter = "Grafiken {0}";

        /// <summary>
        /// Needs two arguments: {0} the printer, {1} the failure text.
        /// </summary>
        public const string Ribbon_Print_Failed = "Der Druck auf {0} ist fehlgeschlagen: {1}";
        public const string Ribbon_Print_FailedTitle = "Drucken";
        /// <summary>
        /// {0} is the printer whose page is too small.
        /// </summary>
        public const string Ribbon_Print_FormatNotFit = "Die Schleife passt nicht auf die Druckerseite von {0}.";
        public const string Ribbon_Print_FormatNotFitTitle = "Seitenformat";
        /// <summary>
        /// Both printer messages take the printer name as {0}.
        /// </summary>
        public const string Ribbon_Print_NotReachable = "Der Drucker {0} ist nicht erreichbar.";
        public const string Ribbon_Print_PrinterInvalid = "Der Drucker {0} ist ungültig.";
        /// <summary>
        /// Needs eleven arguments, {0} to {10}, in the order printer, paper name, paper width and
        /// height, printable width and height, ribbon width and height, paper source, left offset
        /// and borderless; the \n escapes break it into lines.
        /// </summary>
        public const string Ribbon_Print_TestpageContent = "Drucker: {0}\nPapier: {1} ({2} x {3} mm)\nDruckbarer Bereich: {4} x {5} mm\nSchleife: {6} x {7} mm\nPapierquelle: {8}\nVersatz links: {9} mm\nRandlos: {10}";

        /// <summary>
        /// A yes/no question warning that elements outside the ribbon will not be printed.
        /// </summary>
        public const string PrintForm_OutOfBounds = "Es befinden sich Elemente außerhalb der Schleife. Diese werden nicht gedruckt. Trotzdem drucken?";
        public const string PrintForm_OutOfBoundsTitle = "Drucken";

        /// <summary>
        /// The prefix is ToolBar_ on this line but Toolbar_ on the lines below, so references must
        /// use the exact casing.
        /// </summary>
        public const string ToolBar_ElementToLeft = "Nach links";
        public const string Toolbar_CenterAlign = "Zentrieren";
        public const string Toolbar_ElementToRight = "Nach rechts";
        public const string Toolbar_EditText = "Text bearbeiten";
        public const string Toolbar_DeleteGraphic = "Löschen";
        public const string Toolbar_PinGraphic = "Anheften";
        public const string Toolbar_GrowGraphic = "Vergrößern";
        public const string Toolbar_ShrinkGraphic = "Verkleinern";
        public const string Toolbar_RotateLeftGraphic = "Nach links drehen";
        public const string Toolbar_RotateRightGraphic = "Nach rechts drehen";
    }
}
