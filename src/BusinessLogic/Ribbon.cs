/*
 * Provides the editable ribbon strip as a control: it holds text and graphic elements, paints them
 * with a background and guide lines, and renders the same drawing to a printer or print preview.
 * The add methods put each element into both Controls and the RibbonElements collection. Vertical
 * places are kept in mm and converted through ScreenRatio, which OnSizeChanged recomputes from the
 * design size. Editing input (context menu, double click, drag and drop, a click on an empty
 * ribbon) creates elements or changes the background and then calls Redraw. Print sets temporary
 * print state, attaches doc_PrintPage, which calls the same DrawPage as OnPaint, and restores
 * everything in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using GreenRibbon2;
using GreenRibbon2.MessageClient;
using GreenRibbon2.Resources;
using ICSharpCode.SharpZipLib.Zip;

namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// Hauptklasse bzw zentrales Objekt des Programmes
    /// </summary>
    public class Ribbon : UserControl
    {
        #region class properties

        #region events

        /// <summary>
        /// Delegate zum OnDirtyChanged Event
        /// </summary>
        /// <param name="isDirty"></param>
        public delegate void DirtyChanged(bool isDirty);
        /// <summary>
        /// Eventhandler, der aufgerufen wird, wenn sich der Dirty State ändert.
        /// </summary>
        public event DirtyChanged OnDirtyChanged;

        #endregion

        /// <summary>
        /// Created anew in ShowPrintPreviewDialog for each preview and disposed when the modal
        /// dialog closes.
        /// </summary>
        internal PrintPreviewDialog PrintPreviewDialog1;
        /// <summary>
        /// Edition settings read throughout: freeware menu variant, maximum element count,
        /// application name for the document title and the watermark switch.
        /// </summary>
        private EditionManager _em = new EditionManager();
        private RibbonElements _elements;
        /// <summary>
        /// Replaced on every Print call with a valid printer and kept afterwards; PaintTestpage
        /// reads it for printer details only while printing or previewing.
        /// </summary>
        private PrinterManager _pm;
        private ContextMenuStrip _contextMenu;
        private UndoManager _undoManager;
        /// <summary>
        /// Only stored and returned through IsDefaultTemplate; nothing else in this class reads it.
        /// </summary>
        private bool _isDefaultTemplate;
        /// <summary>
        /// True only inside Print's try/finally; DrawPage uses it to leave out guide lines, the
        /// click-here hint and the quality hints.
        /// </summary>
        private bool _isPrinting;
        private bool _isPrintPreview;
        private bool _isDirty;
        /// <summary>
        /// Starts true so screen painting always fills the background; DrawPage skips background
        /// fill and image only when printing with this set to false.
        /// </summary>
        private bool _printBackground = true;
        private bool _printMirror;
        private bool _printPageSeparator;
        /// <summary>
        /// The mm amount by which elements were shifted up for a reduced page height; doc_PrintPage
        /// converts it back to page units to push the ribbon down. Stays 0 when the height is not
        /// reduced.
        /// </summary>
        private int _printTopMost;
        /// <summary>
        /// Empty whenever a color background is active, because SetBackgroundColor and Clear both
        /// reset it.
        /// </summary>
        private string _backgroundImageFilename;
        /// <summary>
        /// Owned by this control: it is disposed whenever a new image or a color replaces it, and
        /// on Clear.
        /// </summary>
        private Bitmap _backgroundImage;
        /// <summary>
        /// Starts as TEXTSHADOW; Print overwrites it for one print run and puts TEXTSHADOW back
        /// afterwards on every path.
        /// </summary>
        private TextboxShadowPrintMode _textboxShadowPrintMode;
        private RibbonElement _selectedElement;
        private RibbonContainer _myRibbonContainer;

        /// <summary>
        /// Grafik-Vergrößerungsfaktor
        /// </summary>
        public float ScreenRatio { get; set; }

        /// <summary>
        /// Liefert den besitzenden Container
        /// </summary>
        public RibbonContainer MyRibbonContainer
        {
            get { return _myRibbonContainer; }
        }

        /// <summary>
        /// Liefert die Anzahl der Undo-Schritte
        /// </summary>
        public int UndoItemsCount
        {
            // Read from the UndoManager obtained through GetInstance in the constructor.
            get { return _undoManager.UndoItemsCount; }
        }

        /// <summary>
        /// Liefert die Elements des Ribbons
        /// </summary>
        public RibbonElements Elements { get { return _elements; } }

        /// <summary>
        /// Verwaltet das Standardtemplate
        /// </summary>
        public bool IsDefaultTemplate
        {
            get { return _isDefaultTemplate; }
            set { _isDefaultTemplate = value; }
        }

        /// <summary>
        /// Liefert zurück, ob der Ausdruck/PrintPreview-Vorgang noch im Gang ist
        /// </summary>
        public bool IsPrinting { get { return _isPrinting; } }

        /// <summary>
        /// Liefert den PrintMode der Textschatten
        /// </summary>
        public TextboxShadowPrintMode TextShadowPrintMode { get { return _textboxShadowPrintMode; } }

        /// <summary>
        /// Liefert zurück, ob der Ausdruck/PrintPreview-Vorgang noch im Gang ist
        /// </summary>
        public bool IsPrintPreview { get { return _isPrintPreview; } }

        /// <summary>
        /// Prüft, ob Sich Elemente außerhalb der Grafik befinden
        /// </summary>
        public bool HasOutOfBoundsElements
        {
            get
            {
                // Compares only each element's Top with the control height in pixels, so an
                // element that starts inside and reaches below the bottom still counts as inside.
                // Returns false for an empty collection.
                foreach (RibbonElement ie in _elements)
                    if (ie.Top >= this.Height) return true;
                return false;
            }
        }

        /// <summary>
        /// Prüft, ob Sich in der Zeichnung Texte mit Schatten befinden
        /// </summary>
        public bool HasTextWithShadow
        {
            get
            {
                // Matches the exact runtime type name, so only elements whose class is named
                // RibbonElementText are checked; HasTextelements instead walks Controls and
                // matches by name prefix.
                foreach (RibbonElement ie in _elements)
                    if (ie.GetType().Name == "RibbonElementText")
                        if (((RibbonElementText)ie).HasShadow)
                            return true;
                return false;
            }
        }

        /// <summary>
        /// Liefert das erste Textelement dieser Zeichnung
        /// </summary>
        public RibbonElementText FirstTextElement
        {
            get
            {
                // Returns the first match in collection order, or null when there is no text
                // element.
                foreach (RibbonElement ie in _elements)
                    if (ie.GetType().Name == "RibbonElementText")
                        return (RibbonElementText)ie;
                return null;
            }
        }

        /// <summary>
        /// Liefert die Höhe aller Elemente in Pixel ohne Gepinnte
        /// </summary>
        public int TotalHeightOfElementsWOPinned
        {
            get
            {
                int total = 0;
                // Pinned elements are skipped; the sum is in screen pixels and is 0 when there are
                // no elements.
                foreach (RibbonElement ie in _elements)
                    if (!ie.Pinned)
                        total += ie.Height;
                return total;
            }
        }

        /// <summary>
        /// Toggles the isdirty state and triggers a dirtychanged event
        /// </summary>
        public bool IsDirty
        {
            get { return _isDirty; }
            // Raises OnDirtyChanged on every assignment, even when the value does not change. Code
            // that writes _isDirty directly, such as Clear and the context menu handler, raises no
            // event.
            set
            {
                _isDirty = value;
                // Event ausloesen falls es Subscriber gibt
                if (OnDirtyChanged != null)
                    OnDirtyChanged(_isDirty);
            }
        }

        /// <summary>
        /// Prüft, ob Textelemente vorhanden sind
        /// </summary>
        public bool HasTextelements
        {
            get
            {
                // Walks the child controls, not Elements, and matches any child whose type name
                // starts with the prefix, so derived types with longer names count too.
                foreach (Control item in this.Controls)
                    if (item.GetType().Name.StartsWith("RibbonElementText"))
                        return true;
                return false;
            }
        }

        /// <summary>
        /// Liefert die Anzahl der Textelemente
        /// </summary>
        public int NumberOfTextElements
        {
            get
            {
                int result = 0;
                // Same prefix match over Controls as HasTextelements; AddTextElementWithDialog
                // uses this count to decide on automatic centering.
                foreach (Control item in this.Controls)
                    if (item.GetType().Name.StartsWith("RibbonElementText"))
                        result++;
                return result;
            }
        }

        /// <summary>
        /// Liefert die Anzahl der Grafikelemente
        /// </summary>
        public int NumberOfGraphicElements
        {
            get
            {
                int result = 0;
                // Counts children whose type name starts with RibbonElementGraphic; together with
                // the text count it decides the auto layout after a new text.
                foreach (Control item in this.Controls)
                    if (item.GetType().Name.StartsWith("RibbonElementGraphic"))
                        result++;
                return result;
            }
        }

        /// <summary>
        /// Liefert den Dateinamen des Zeichnungshintergrunds
        /// </summary>
        public string BackgroundImageFilename { get { return _backgroundImageFilename; } }

        /// <summary>
        /// Liefert ein Informations-String
        /// </summary>
        public string mmRibbonDimension
        {
            // Height comes first: mmHeight 1000 and mmWidth 100 give "1000x100".
            get { return _design.mmHeight + "x" + _design.mmWidth; }
        }

        private RibbonDesign _design;
        /// <summary>
        /// Verwaltet/Liefert die RibbonDesign-Informationen
        /// </summary>
        public RibbonDesign Design
        {
            get { return _design; }
            set
            {
                // OnSizeChanged(null) runs ResizeElements, so a new design recomputes ScreenRatio
                // and repositions all elements from their mm values; Invalidate(true) then
                // repaints the children as well.
                _design = value;
                this.OnSizeChanged(null);
                this.Invalidate(true);
            }
        }

        /// <summary>
        /// Verwaltet die aktuell selektierten/aktiven RibbonElemente
        /// </summary>
        public RibbonElement SelectedElement
        {
            get { return this._selectedElement; }
            set { this._selectedElement = value; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Initialisierung
        /// </summary>
        /// <param name="design">RibbonDesign-Information</param>
        /// <param name="ribbonContainer">Der besitzende ribbonContainer</param>
        public Ribbon(RibbonDesign design, RibbonContainer ribbonContainer)
        {
            // UserPaint with AllPaintingInWmPaint and optimized double buffering lets OnPaint draw
            // everything itself without a separate background erase.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            _isDirty = false;
            // _design must be set before the ViewMode check below and before any resize, because
            // ResizeElements and OnControlAdded read it.
            _design = design;
            _printPageSeparator = false;
            // The collection is given this control as its owner.
            _elements = new RibbonElements(this);
            _undoManager = UndoManager.GetInstance();
            _textboxShadowPrintMode = TextboxShadowPrintMode.TEXTSHADOW;
            _myRibbonContainer = ribbonContainer;

            this.BackColor = Color.White;
            this.ResizeRedraw = true; // Redraw" when the control is resized

            // Performance?
            this.SetStyle(ControlStyles.Selectable, true);
            this.DoubleBuffered = true;

            // The menu is built here and rebuilt on each right click in OnMouseClick.
            InitContextMenu();

            // Bei der normalen Instanz (nicht im Zoom-Fenster die Events reinhaengen
            if (_design.ViewMode == RibbonViewMode.EDITABLE)
            {
                // Only the editable instance accepts drops and double clicks; a non-editable view
                // such as the zoom window gets none of these handlers, and OnMouseClick and
                // OnMouseUp check ViewMode as well.
                this.DoubleBuffered = true;
                this.AllowDrop = true;
                this.DragDrop += new DragEventHandler(Ribbon_DragDrop);
                this.DragEnter += new DragEventHandler(Ribbon_DragEnter);
                this.DoubleClick += new EventHandler(Ribbon_DoubleClick);
            }
        }

        #endregion

        #region context menu

        private void InitContextMenu()
        {
            // When Utils.IsDesignMode reports the designer, no menu is built and _contextMenu
            // keeps its previous value.
            if (!Utils.IsDesignMode(this))
            {
                _contextMenu = new ContextMenuStrip();
                _contextMenu.ShowCheckMargin = false;
                _contextMenu.ShowImageMargin = false;
                _contextMenu.ItemClicked += new ToolStripItemClickedEventHandler(ContextMenu_ItemClicked);

                ToolStripStatusLabel status = new ToolStripStatusLabel(StringRes.Ribbon_ContextMenu_RibbonElements, ImageResources.page_white_edit);
                // Header labels are tagged "ignore"; ContextMenu_ItemClicked compares the Tag with
                // this string and does nothing for them.
                status.Tag = "ignore";
                status.ForeColor = SystemColors.ControlDarkDark;
                _contextMenu.Items.Add(status);

                _contextMenu.Items.Add(new ToolStripSeparator());
                ToolStripMenuItem itemAddText = new ToolStripMenuItem(StringRes.Ribbon_ContextMenu_AddTextelementTitle);
                itemAddText.ToolTipText = StringRes.Ribbon_ContextMenu_AddTextelementHint;
                // The names "addtext", "selimg" and "selcolor" are what ContextMenu_ItemClicked
                // dispatches on; items without a name fall through to the background color branch.
                itemAddText.Name = "addtext";
                itemAddText.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                _contextMenu.Items.Add(itemAddText);

                _contextMenu.Items.Add(new ToolStripSeparator());
                ToolStripStatusLabel statusBack = new ToolStripStatusLabel(StringRes.Ribbon_ContextMenu_Backgrounds, ImageResources.color_wheel);
                statusBack.Tag = "ignore";
                statusBack.ForeColor = SystemColors.ControlDarkDark;
                _contextMenu.Items.Add(statusBack);
                _contextMenu.Items.Add(new ToolStripSeparator());

                if (!_em.IsFreeware)
                {
                    // Has no Name, so a click reaches the final branch of the click handler and
                    // sets the background to this item's white BackColor.
                    ToolStripMenuItem itemWhite = new ToolStripMenuItem(StringRes.Ribbon_ContextMenu_BackgroundsNoBg);
                    itemWhite.BackColor = Color.White;
                    _contextMenu.Items.Add(itemWhite);

                    ToolStripMenuItem itemTransparent = new ToolStripMenuItem(StringRes.Ribbon_ContextMenu_BackgroundsBg);
                    // Named "selimg", so a click opens the image file dialog; its Transparent
                    // BackColor is not used as a color.
                    itemTransparent.Name = "selimg";
                    itemTransparent.BackColor = Color.Transparent;
                    _contextMenu.Items.Add(itemTransparent);

                    ToolStripMenuItem itemColor = new ToolStripMenuItem(StringRes.Ribbon_ContextMenu_BackgroundsSelColor);
                    itemColor.Name = "selcolor";
                    itemColor.BackColor = Color.Transparent;
                    _contextMenu.Items.Add(itemColor);

                    // GreenRibbon-Farbschema
                    Colors colors = new Colors();
                    // Reads indices 0 to 7, so RibbonBgColors needs at least eight entries. These
                    // swatches have no Name, so a click applies their BackColor.
                    AddContextMenuItem("Schleifenfarbe 1", colors.RibbonBgColors[0]);
                    AddContextMenuItem("Schleifenfarbe 2", colors.RibbonBgColors[1]);
                    AddContextMenuItem("Schleifenfarbe 3", colors.RibbonBgColors[2]);
                    AddContextMenuItem("Schleifenfarbe 4", colors.RibbonBgColors[3]);
                    AddContextMenuItem("Schleifenfarbe 5", colors.RibbonBgColors[4]);
                    AddContextMenuItem("Schleifenfarbe 6", colors.RibbonBgColors[5]);
                    AddContextMenuItem("Schleifenfarbe 7", colors.RibbonBgColors[6]);
                    AddContextMenuItem("Schleifenfarbe 8", colors.RibbonBgColors[7]);
                }
                else
                {
                    // In the freeware edition the background section holds only this disabled
                    // entry, so no background option can be chosen.
                    ToolStripMenuItem itemWhite = new ToolStripMenuItem(StringRes.Ribbon_ContextMenu_NotInFreeware);
                    itemWhite.BackColor = Color.White;
                    itemWhite.Enabled = false;
                    _contextMenu.Items.Add(itemWhite);
                }
            }
        }

        // Handler des ContextMenüs
        private void ContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Written directly, so OnDirtyChanged is not raised here, and it is set even when a
            // header label is clicked.
            _isDirty = true;
            // Captured before Hide: the menu's top-left corner in client coordinates. Its Y
            // becomes the insert position for a new text. Example: menu top at screen y 400 with
            // the control's client top at screen y 250 gives p.Y 150.
            Point p = this.PointToClient(new Point(_contextMenu.Left, _contextMenu.Top));
            _contextMenu.Hide();
            if ((e.ClickedItem != null)
                && (Convert.ToString(e.ClickedItem.Tag) != "ignore"))
            {
                // The undo step is recorded before the change is applied, including when the
                // following dialog is then cancelled.
                _undoManager.Add();

                // Bild
                if (e.ClickedItem.Name == "selimg")
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    // The extension list is inserted into a localized format string from the
                    // resources.
                    ofd.Filter = string.Format(StringRes.Ribbon_ContextMenu_SelectGfxFileFilter, "(*.jpg,*.gif,*.bmp,*.png)|*.jpg;*.gif;*.bmp;*.png");
                    ofd.InitialDirectory = Config.Instance.BACKGRAPHICS_DIR;
                    // A cancelled dialog changes nothing; SetBackgroundImage also ignores a file
                    // name that does not exist.
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        this.SetBackgroundImage(ofd.FileName);
                    }
                }

                // Farbe
                else if (e.ClickedItem.Name == "selcolor")
                {
                    ColorDialog colorDialog = new ColorDialog();
                    if (colorDialog.ShowDialog() == DialogResult.OK)
                    {
                        this.SetBackgroundColor(colorDialog.Color);
                    }
                }

                // Text
                else if (e.ClickedItem.Name == "addtext")
                {
                    // Inserts the text at the Y where the menu was opened, not at the bottom.
                    AddTextElementWithDialog(p.Y);
                }

                // Gebe Farben aus dem gruenen Schleifenbogen
                else
                    this.SetBackgroundColor(e.ClickedItem.BackColor);

                // Runs after every branch, including a cancelled dialog.
                Redraw();
            }
        }

        private void SetBackgroundColor(Color c)
        {
            // A color replaces any image: the bitmap is disposed and the file name cleared, so
            // BackgroundImageFilename then reads empty.
            this.BackColor = c;
            if (_backgroundImage != null)
                _backgroundImage.Dispose();
            _backgroundImage = null;
            _backgroundImageFilename = "";
        }

        /// <summary>
        /// Setzt das Hintergrundbild der Zeichnung
        /// </summary>
        /// <param name="filename">Filename with path to the graphics</param>
        public void SetBackgroundImage(string filename)
        {
            // When the file does not exist nothing changes, and the current image and file name
            // stay.
            if (File.Exists(filename))
            {
                if (_backgroundImage != null)
                    _backgroundImage.Dispose();
                _backgroundImageFilename = filename;
                _backgroundImage = new Bitmap(filename);
            }
        }

        private void AddContextMenuItem(string caption, Color color)
        {
            ToolStripMenuItem itemColor1 = new ToolStripMenuItem(caption);
            // DisplayStyle None hides the caption, so the item shows only as a color swatch; the
            // caption is not displayed.
            itemColor1.DisplayStyle = ToolStripItemDisplayStyle.None;
            itemColor1.BackColor = color;
            _contextMenu.Items.Add(itemColor1);
        }

        #endregion

        #region methods

        /// <summary>
        /// Inhalt der Zeichnung komplett löschen
        /// </summary>
        public void Clear()
        {
            // Written directly, so no OnDirtyChanged event is raised.
            _isDirty = false;
            // The collection is emptied first; the loop below then disposes the child controls
            // themselves.
            _elements.Clear();
            // Alle Elemente löschen
            // Disposing a control takes it out of Controls, and an element takes its tool bar along.
            while (this.Controls.Count > 0)
                this.Controls[0].Dispose();
            this.Controls.Clear();
            _backgroundImageFilename = "";
            if (_backgroundImage != null)
                _backgroundImage.Dispose();
            _backgroundImage = null;
            // Back to the default white background with no image, as after construction.
            this.BackColor = Color.White;
            this.Redraw();
        }

        /// <summary>
        /// Zeichnung neu zeichnen
        /// </summary>
        public void Redraw()
        {
            // Invalidate(true) also invalidates every element control, so all of them repaint.
            this.SuspendLayout();
            this.Invalidate(true);
            this.ResumeLayout();
        }

        /// <summary>
        /// Rechnet einen Screenwert in einen mm-Wert um.
        /// </summary>
        /// <param name="topScreen">Der Rand in Screen-Werten</param>
        /// <returns>Gibt den entsprechenden Wert in mm zurueck</returns>
        public int ConvertScreen2Mm(int topScreen)
        {
            // Scales by mmHeight / Height; a height of 0 or less is treated as 1 to avoid dividing
            // by zero. Example: Height 500 px, mmHeight 1000, topScreen 123 gives 123 × 1000 / 500
            // = 246 mm. Math.Round rounds exact midpoints to the even value.
            int divisor = this.Height;
            if (divisor <= 0) divisor = 1;
            return (int)Math.Round((float)topScreen * Design.mmHeight / divisor);
        }

        /// <summary>
        /// Rechnet einen Screenwert in einen mm-Wert um.
        /// </summary>
        /// <param name="topMm">Der Rand in mm</param>
        /// <returns>Gibt den entsprechenden Screenwert zurueck</returns>
        public int ConvertMm2Screen(int topMm)
        {
            // Inverse of ConvertScreen2Mm, guarding mmHeight ≤ 0 the same way. Example: 246 mm ×
            // 500 / 1000 = 123 px. When the ratio is not a whole number, a round trip can differ
            // by one unit.
            int divisor = Design.mmHeight;
            if (divisor <= 0) divisor = 1;
            return (int)Math.Round((float)topMm * this.Height / divisor);
        }

        /// <summary>
        /// Erstellt und verwaltet den Druckvorgang auf dem angegebenen Drucker
        /// </summary>
        /// <param name="ps">Printersettings</param>
        /// <param name="preview">Aktiviert bzw. des- aktiviert den Printpreview-Dialog</param>
        /// <param name="printBackground">Hintergrund mit drucken?</param>
        /// <param name="printPageSeparator">Seitentrenner mit ausgeben?</param>
        /// <param name="mirror">Zeichnung spiegeln?</param>
        /// <param name="printMode">Schattenoptions</param>
        /// <param name="reducePrinterPageHeight">Kleinere Zeichnung soll eine kleinere Seite drucken</param>
        public void Print(PrinterSettings ps, bool preview, bool printBackground, bool printPageSeparator, bool mirror, TextboxShadowPrintMode printMode, bool reducePrinterPageHeight)
        {
            // Set before rendering so text elements can read the requested shadow mode during
            // doc_PrintPage; it is reset to TEXTSHADOW at the end on every path.
            this._textboxShadowPrintMode = printMode;
            if (ps.IsValid)
            {
                _pm = new PrinterManager(ps);
                // Preview is allowed even when the printer is not online; a real print to an
                // offline printer only shows the not-reachable message.
                if (_pm.IsPrinterOnline() || preview)
                {
                    MessageClient.Utils.LogInfo(string.Format("Printing to {0} (as preview = {1})", _pm.PrinterSettings.PrinterName, preview));
                    _isPrinting = true;
                    _printMirror = mirror;
                    _printBackground = printBackground;

                    // temporaer speichern, um im Print-Event diese Werte zu erhalten.
                    Color tempBackColor = this.BackColor;
                    // The background color and image are saved so the finally block can restore
                    // them after the temporary white, image-free print background.
                    Bitmap tempBackImage = _backgroundImage;
                    _printPageSeparator = printPageSeparator;

                    if (!printBackground)
                    {
                        this.BackColor = Color.White;
                        // The image is only detached here, not disposed, because finally puts the
                        // same bitmap back.
                        _backgroundImage = null;
                    }

                    // Declared outside the try so the finally block can undo the shift by the same
                    // amount.
                    int topMost = 0;
                    try
                    {
                        int ribbonWidth = _design.mmWidth;
                        int ribbonHeight = _design.mmHeight;
                        if (reducePrinterPageHeight)
                        {
                            // Shrinks the page by the empty space above the topmost element.
                            // Example: mmHeight 1000 and topmost element at 300 mm give a 700 mm
                            // page, and all elements move up 300 mm for the print.
                            topMost = _elements.TopmostTopMm;
                            ribbonHeight = _design.mmHeight - topMost;
                            _elements.MoveAll(-topMost);
                        }
                        // Kept in a field because doc_PrintPage runs later as an event and needs
                        // this shift to place the ribbon.
                        _printTopMost = topMost;
                        // The page is prepared with the ribbon's mm width and the possibly reduced
                        // height.
                        PrintDocument doc = _pm.PreparePrintDoc(ribbonWidth, ribbonHeight);

                        ribbonWidth = Convert.ToInt32(_pm.PrinterSettings.DefaultPageSettings.PaperSize.Width / 10.0 * 2.54);

                        // Fix: Bei ausgeschaltetem Drucker wird in kleiner Papiergröße bis 148mm!! immer ein
                        // "Druckbare Seite passt nicht auf ausgewählte Druckerseite" Fehler gemeldet.
                        if ((!_pm.PrintableAreaFits && !_pm.MarginlessPrintingSupported) && !Config.Instance.DisablePrinterPageCheck)
                        {
                            // In this case the document is not printed at all and only a warning
                            // is shown; the finally block still restores all state.
                            MessageBox.Show(string.Format(StringRes.Ribbon_Print_FormatNotFit, ps.PrinterName),
                                StringRes.Ribbon_Print_FormatNotFitTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        }
                        else
                        {
                            // Handler zuweisen.
                            doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
                            // Titel setzen
                            doc.DocumentName = string.Format("{0} ({1})", _em.AppName, doc.DefaultPageSettings.PaperSize.PaperName);
                            // The printer resolution is picked by the index that
                            // Utils.GetDefaultPrinterResolutionsIndex returns for this printer
                            // name.
                            doc.DefaultPageSettings.PrinterResolution = doc.PrinterSettings.PrinterResolutions[Utils.GetDefaultPrinterResolutionsIndex(ps.PrinterName)];
                            MessageClient.Utils.LogInfo(string.Format("PrinterSettings: "
                                + "CanDuplex={0}; PaperWidth={1}; PaperHeight={2}; PrintableWidth={3}; PrintableHeight={4}; SupportsColor={5}",
                                doc.PrinterSettings.CanDuplex, doc.DefaultPageSettings.PaperSize.Width, doc.DefaultPageSettings.PaperSize.Height,
                                doc.DefaultPageSettings.PrintableArea.Width, doc.DefaultPageSettings.PrintableArea.Height, doc.PrinterSettings.SupportsColor));

                            // Start the printout
                            if (!preview)
                            {
                                // Only a real print increments the print counter and stores the
                                // date; when MovePrintHead is enabled, a configured raw byte
                                // string is then sent straight to the printer.
                                doc.Print();
                                Config.Instance.PrintCount++;
                                Config.Instance.PrintDate = DateTime.Now.ToString();
                                if (Config.Instance.MovePrintHead)
                                    RawPrinterHelper.SendBytesStringToPrinter(ps.PrinterName, Config.Instance.EscPrinterHead2Right);
                            }
                            else
                                ShowPrintPreviewDialog(doc);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception during preparation or printing is logged with a time stamp
                        // and shown to the user; it is not rethrown.
                        Utils.ErrorMessageWriter(DateTime.Now.ToString() + Environment.NewLine + ex.ToString());
                        MessageBox.Show(string.Format(StringRes.Ribbon_Print_Failed, ps.PrinterName, ex.Message), StringRes.Ribbon_Print_FailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Only when the ribbon size is used as the paper size is the custom paper
                        // size removed again from the printer manager.
                        if (Config.Instance.UseRibbonSizeAsPrinterPage)
                            _pm.DeleteCustomPaperSize();
                        // Cleared so later screen painting draws guide lines and the click-here
                        // hint again.
                        _isPrinting = false;
                        this.BackColor = tempBackColor;
                        this._backgroundImage = tempBackImage;
                        // This undoes the earlier MoveAll(-topMost), after an error too; topMost
                        // stays 0 when the height was not reduced, so the call then moves nothing.
                        _elements.MoveAll(topMost);
                    }
                }
                else
                {
                    // Reached when the printer is not online and no preview was requested.
                    MessageBox.Show(string.Format(StringRes.Ribbon_Print_NotReachable, ps.PrinterName), StringRes.Ribbon_Print_FailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show(string.Format(StringRes.Ribbon_Print_PrinterInvalid, ps.PrinterName), StringRes.Ribbon_Print_FailedTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs after every outcome, including an invalid or unreachable printer.
            _textboxShadowPrintMode = TextboxShadowPrintMode.TEXTSHADOW;
        }

        // Zeigt die PrintPreviewDialog
        private void ShowPrintPreviewDialog(PrintDocument doc)
        {
            // Stays true while the modal dialog is open, so doc_PrintPage draws the page texture
            // and leaves out the 180° rotation.
            _isPrintPreview = true;
            PrintPreviewDialog1 = new PrintPreviewDialog();
            PrintPreviewDialog1.Name = "PrintPreviewDialog1";
            PrintPreviewDialog1.ShowInTaskbar = false;
            PrintPreviewDialog1.StartPosition = FormStartPosition.CenterParent;
            PrintPreviewDialog1.MinimumSize = new Size(400, 300);
            // Sized like the parent form, so the control must be hosted in a form when a preview
            // is requested.
            PrintPreviewDialog1.Width = this.ParentForm.Width;
            PrintPreviewDialog1.Height = this.ParentForm.Height;
            PrintPreviewDialog1.Document = doc;
            // Modal: doc_PrintPage runs while this dialog renders, and execution continues only
            // after it is closed.
            PrintPreviewDialog1.ShowDialog();
            PrintPreviewDialog1.Dispose();
            _isPrintPreview = false;
        }
        
        /// <summary>
        /// Temporarily moves and resizes this control to the ribbon's rectangle in page units,
        /// because DrawPage paints from this.Width, this.Height and ScreenRatio. Setting the size
        /// raises OnSizeChanged, so ResizeElements repositions elements at print scale; the finally
        /// block restores the screen geometry, which repositions them again.
        /// </summary>
        private void doc_PrintPage(object sender, PrintPageEventArgs e)
        {
            int tempWidth = this.Width;
            int tempHeight = this.Height;
            int tempLeft = this.Left;
            int tempTop = this.Top;

            try
            {
                // LeftOffset is in mm; dividing by 0.254 gives hundredths of an inch, the unit of
                // PageBounds. Example: 5 mm gives about 19.7 units.
                float offset = Config.Instance.LeftOffset / 0.254f;
                // The ribbon is placed against the bottom edge of the page: the top is the page
                // height minus the ribbon height. On a reduced page the strip that the shift up
                // has emptied at the ribbon's end hangs below the page, so the first element
                // starts the page.
                int rTop = Utils.ToInt(e.PageBounds.Height - this.Design.pxHeight + _printTopMost / 0.254, false);
                int rWidth = Convert.ToInt32(this.Design.pxWidth);
                int rHeight = Convert.ToInt32(this.Design.pxHeight);
                int rLeft = 0;

                // 0 centers, 1 aligns left and -1 aligns right; any other value leaves rLeft at 0.
                // Example for centering: page width 827, pxWidth 394, offset 0 give 413.5 − 197 =
                // 216.5, which Convert.ToInt32 rounds to the even 216.
                switch (Config.Instance.PrintRibbonAlign)
                {
                    case 0: rLeft = Convert.ToInt32(((float)e.PageBounds.Width / 2) - (this.Design.pxWidth / 2) + offset); break; // Zentriert
                    case 1: rLeft = Convert.ToInt32(e.PageBounds.Left + offset); break; // Linksbündig
                    case -1: rLeft = Convert.ToInt32(e.PageBounds.Width - this.Design.pxWidth + offset); break; // Rechtsbündig
                }

                Rectangle rect = new Rectangle(rLeft, rTop, rWidth, rHeight);
                
                // Each size assignment raises OnSizeChanged, so ScreenRatio and element positions
                // are recomputed for the print rectangle before DrawPage runs.
                this.Height = rect.Height;
                this.Width = rect.Width;
                this.Left = rect.Left;
                this.Top = rect.Top;

                if (_isPrintPreview)
                {
                    // Preview only: the whole page is tiled with a texture and the ribbon area is
                    // filled white so it stands out.
                    using (TextureBrush pageBrush = new TextureBrush(ImageResources.pagebg, WrapMode.Tile))
                        e.Graphics.FillRectangle(pageBrush, e.PageBounds);
                    e.Graphics.FillRectangle(Brushes.White, rect);
                }

                // Druck-Modus
                if (!Config.Instance.DisablePrintTransformation)
                {
                    System.Drawing.Drawing2D.GraphicsContainer state;
                    // The container isolates the transforms below; EndContainer restores the
                    // previous graphics state.
                    state = e.Graphics.BeginContainer();

                    if (_printMirror)
                    {
                        // The three appended steps mirror horizontally about the middle of the
                        // ribbon width: shift the center to x = 0, negate x, shift back.
                        e.Graphics.TranslateTransform(-this.Width / 2, 0, System.Drawing.Drawing2D.MatrixOrder.Append);
                        e.Graphics.ScaleTransform(-1, 1, System.Drawing.Drawing2D.MatrixOrder.Append);
                        e.Graphics.TranslateTransform(this.Width / 2, 0, System.Drawing.Drawing2D.MatrixOrder.Append);
                    }

                    if (!_isPrintPreview)
                    {
                        // A real print is rotated 180° about the page center using the same shift,
                        // transform, shift-back pattern.
                        e.Graphics.TranslateTransform(-e.PageBounds.Width / 2, -e.PageBounds.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
                        e.Graphics.RotateTransform(180, System.Drawing.Drawing2D.MatrixOrder.Append);
                        e.Graphics.TranslateTransform(e.PageBounds.Width / 2, e.PageBounds.Height / 2, System.Drawing.Drawing2D.MatrixOrder.Append);
                    }

                    // These translations are prepended, so they act before the mirror and
                    // rotation. With mirroring, x 0 is carried to Left + Width and x Width to
                    // Left, so the mirrored ribbon still lands on rect.Left to rect.Left + Width.
                    if (_printMirror)
                        e.Graphics.TranslateTransform(-rect.Left, rect.Top);
                    else
                        e.Graphics.TranslateTransform(rect.Left, rect.Top);

                    DrawPage(e.Graphics, null);
                    e.Graphics.EndContainer(state);
                }
                else
                    DrawPage(e.Graphics, null);

                // The ribbon always fits on one page, so printing stops after this one.
                e.HasMorePages = false;
            }
            finally
            {
                // Restoring the size raises OnSizeChanged again and brings the elements back to
                // their screen positions, also after an exception.
                this.Width = tempWidth;
                this.Height = tempHeight;
                this.Left = tempLeft;
                this.Top = tempTop;
            }
        }

        #endregion

        #region event handlers

        void Ribbon_DoubleClick(object sender, EventArgs e)
        {
            // The new text is placed at the cursor's client Y.
            this.AddTextElementWithDialog(this.PointToClient(Cursor.Position).Y);
        }

        /// <summary>
        /// Behandelt Click-Events und setzt das Debug-Objekt.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // Registers this ribbon as the debug window's object on every click before the base
            // handler runs.
            Program.DbgWin.DebugObject = this;            
            base.OnClick(e);
            this.Focus();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            if (_design.ViewMode == RibbonViewMode.EDITABLE)
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The old menu is disposed and a new one built on every right click, and shown
                    // at the click point.
                    if (_contextMenu != null)
                        _contextMenu.Dispose();
                    InitContextMenu();
                    if (_contextMenu != null)
                        _contextMenu.Show(this.PointToScreen(e.Location));
                }
                else if (this.Elements.Count == 0)
                {
                    // A left or middle click on an empty editable ribbon opens the text dialog
                    // with -1, placing the text at the bottom.
                    this.AddTextElementWithDialog(-1);
                }
            }
        }

        /// <summary>
        /// Behandelt MouseUp-Events zum Repainten
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // In the editable view the panel is refreshed too, so the main ribbon display redraws
            // after edits made here.
            Redraw();
            // Hauptribbon soll neu zeichnen
            if (_design.ViewMode == RibbonViewMode.EDITABLE)
                this.MyRibbonContainer.MyRibbonPanel.Refresh();
        }

        /// <summary>
        /// Behandelt Drag&Drop-Events
        /// </summary>
        void Ribbon_DragEnter(object sender, DragEventArgs e)
        {
            // Only string data is accepted, and only while below the edition's element limit;
            // otherwise Effect stays None and no drop occurs.
            if ((e.Data.GetDataPresent(DataFormats.StringFormat)) && (this.Elements.Count < _em.MaxRibbonElements))
                e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Behandelt Drag&Drop-Events
        /// </summary>
        void Ribbon_DragDrop(object sender, DragEventArgs e)
        {
            Point dropPoint = this.PointToClient(new Point(e.X, e.Y));
            if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                string data = (string)e.Data.GetData(DataFormats.StringFormat);
                // A string that names an existing file becomes a graphic element; any other string
                // is treated as text.
                if (File.Exists(data))
                {
                    this.IsDirty = true;
                    _undoManager.Add();
                    RibbonElementGraphic g = this.AddGraphicElement();
                    g.FileName = data;
                    // The drop Y is stored in pixels and in mm, so ResizeElements keeps the
                    // element there after a resize.
                    g.Top = dropPoint.Y;
                    g.mmPositionTop = this.ConvertScreen2Mm(dropPoint.Y);
                }
                else
                {
                    RibbonElementText t = this.AddTextElement();
                    t.Top = dropPoint.Y;
                    t.mmPositionTop = this.ConvertScreen2Mm(dropPoint.Y);
                    // Depending on the config, the font size or the compression is fitted to the
                    // dropped text before the dialog opens.
                    if (GreenRibbon2.Config.Instance.AutoFontAdjustment == AutoFontAdjustMode.ByFontSize)
                        t.CalculateOptimalFontSize(data);
                    else if (GreenRibbon2.Config.Instance.AutoFontAdjustment == AutoFontAdjustMode.Compressed)
                        t.CalculateOptimalCompressFactor(data);
                    
                    t.ShowDialog(data);

                    // Removes text elements left without text, such as one whose dialog produced
                    // no text. When AutoLayout is nonzero, the elements are then laid out from the
                    // bottom.
                    DeleteRedundantTextElements();
                }
                
                // Autolayout
                if (Config.Instance.AutoLayout != 0)
                    PerformAutoLayout(AutoLayoutMode.BOTTOM, 0);
                Redraw();
            }
        }

        #endregion

        #region ribbon-elements-helper

        /// <summary>
        /// Erzeugen eines Graphik-RibbonElements
        /// </summary>
        /// <returns>Liefert die Referenz des neuen Elementes zurück</returns>
        public RibbonElementGraphic AddGraphicElement()
        {
            // Returns null in a non-editable view or when the element limit is reached.
            // Controls.Add comes first so OnControlAdded sets Left and Width from the borders
            // before the element joins Elements.
            if (_design.ViewMode == RibbonViewMode.EDITABLE)
            {
                if (this.Elements.Count < _em.MaxRibbonElements)
                {
                    RibbonElementGraphic rg = new RibbonElementGraphic(this);
                    this.Controls.Add(rg);
                    this.Elements.Add(rg);
                    return rg;
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Erzeugen eines Text-RibbonElements
        /// </summary>
        /// <returns></returns>
        public RibbonElementText AddTextElement()
        {
            // Passes -1, so the text goes to the bottom of the ribbon.
            return AddTextElement(-1, string.Empty);
        }

        /// <summary>
        /// Erzeugen eines Text-RibbonElements.
        /// </summary>
        /// <param name="topPosition">Angabe, wo das Element untergebracht werden soll. -1 bedeutet am Ende des Ribbon</param>
        /// <returns></returns>
        private RibbonElementText AddTextElement(int topPosition, string text)
        {
            if (_design.ViewMode == RibbonViewMode.EDITABLE)
            {
                if (this.Elements.Count < _em.MaxRibbonElements)
                {
                    RibbonElementText rt = new RibbonElementText(this);
                    // A negative topPosition puts the element above the bottom border. Example:
                    // Height 500, element height 40, ScreenRatio 0.5, mmBorderBottom 20 with
                    // mmHeight 1000 gives 500 − 20 − 10 = 470.
                    if (topPosition >= 0)
                        rt.Top = topPosition;
                    else
                        rt.Top = this.Height - (int)(rt.Height * this.ScreenRatio)
                            - ConvertMm2Screen(Design.mmBorderBottom);
                    // Added to Controls first so OnControlAdded sizes it, then to Elements; both
                    // lists must hold it for painting and layout.
                    this.Controls.Add(rt);
                    this.Elements.Add(rt);
                    return rt;
                }
                else
                    return null;
            }
            else
                return null;
        }

        private void AddTextElementWithDialog(int topPosition)
        {
            this.SuspendLayout();
            // Null when the view is not editable or the element limit is reached, in which case no
            // dialog is shown.
            RibbonElementText t = AddTextElement(topPosition, string.Empty);
            if (t != null)
            {
                bool isOk = t.ShowDialog("");
                // A cancelled dialog or an empty text removes the new element from Elements and
                // disposes it, which also takes it out of Controls.
                if ((!isOk) || (string.IsNullOrEmpty(t.Text)))
                {
                    Elements.Remove(t);
                    t.Dispose();
                    this.Refresh();
                }
                else
                {
                    this.Refresh();
                    // Bei nur einem Textelement und keinem Bild automatisch zentrieren
                    if ((this.NumberOfTextElements == 1) && (this.NumberOfGraphicElements == 0))
                    {
                        // With exactly one text and no graphic, the text is centered on vertical
                        // designs and placed at the bottom on others.
                        if (Design.IsVertical)
                            this.PerformAutoLayout(AutoLayoutMode.MIDDLE, 0);
                        else
                            this.PerformAutoLayout(AutoLayoutMode.BOTTOM, 0);
                    }
                }
            }
            this.ResumeLayout();
        }

        #endregion

        #region painting


        /// <summary>
        /// Behandelt Zuweisungen von neuen Steuerelementen (fuer RibbonElemente)
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Every child added gets the left border as Left and the space between both borders as
            // Width. Example: Width 300, 10 mm borders, ScreenRatio 0.5 give Left 5 and Width 290.
            e.Control.Left = (int)Math.Round(_design.mmBorderLeft * ScreenRatio);
            e.Control.Width = (int)Math.Round(this.Width - _design.mmBorderRight * ScreenRatio - _design.mmBorderLeft * ScreenRatio);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Also reached from the Design setter, which calls this with null.
            this.ResizeElements();
        }

        private void ResizeElements()
        {
            // The ratio follows the larger dimension; when both are equal, the height is used.
            // Example: mmWidth 100, mmHeight 1000 and Height 500 give 0.5 px per mm.
            if (_design.mmWidth > _design.mmHeight)
            {
                ScreenRatio = (float)this.Width / _design.mmWidth;
            }
            else
            {
                ScreenRatio = (float)this.Height / _design.mmHeight;
            }

            // The width between the left and right borders in pixels, shared by all elements.
            double pxWidth = this.Width - (_design.mmBorderLeft * ScreenRatio) - (_design.mmBorderRight * ScreenRatio);

            foreach (RibbonElement item in this.Elements)
            {
                item.Width = Convert.ToInt32(pxWidth);
                item.Left = (int)Math.Round(_design.mmBorderLeft * ScreenRatio);
                // Vertical positions are rebuilt from the stored mm value, so elements keep their
                // mm place across resizes.
                // The Top setter rounds mmPositionTop again, so the stored value is put back.
                int mm = item.mmPositionTop;
                item.Top = this.ConvertMm2Screen(mm);
                item.mmPositionTop = mm;
            }
        }

        /// <summary>
        /// Positioniert alle RibbonElements neu
        /// </summary>
        /// <param name="layoutMode">Top/Middle/Bottom/MiddleElements</param>
        /// <param name="offset">Obere+/untere+ Verschiebung</param>
        public void PerformAutoLayout(AutoLayoutMode layoutMode, int offset)
        {
            // The offset is only passed to MIDDLE_ELEMS; the other modes ignore it.
            switch (layoutMode)
            {
                case AutoLayoutMode.TOP: this.Elements.AutoLayoutTop(); break;
                case AutoLayoutMode.MIDDLE: this.Elements.AutoLayoutMiddleRibbon(); break;
                case AutoLayoutMode.MIDDLE_ELEMS: this.Elements.AutoLayoutMiddleElements(offset); break;
                case AutoLayoutMode.BOTTOM: this.Elements.AutoLayoutBottom(); break;
            }
            // The layout methods move elements; Redraw then repaints them.
            Redraw();
        }

        /// <summary>
        /// Eigentliches Zeichnen des Ribbon-Containers
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            this.SuspendLayout();
            // The clip rectangle lets DrawPage skip elements that lie outside the area to repaint.
            DrawPage(e.Graphics, e.ClipRectangle);
            this.ResumeLayout();
        }

        /// <summary>
        /// Shared by screen painting and printing; print calls pass no clip rectangle, so no
        /// element is skipped. Order: quality hints, background color, stretched image, test page,
        /// click-here hint and border guides for the screen only, watermark, elements, and the page
        /// separator when printing with that option.
        /// </summary>
        private void DrawPage(Graphics g, Rectangle? clipRect)
        {
            // The high-quality hints are applied only on screen, never while printing.
            if (Config.Instance.OptimizeRendering && !this.IsPrinting)
            {
                g.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
            }

            // Hintergrund/-Farbe herausnehmen?
            if (!this.IsPrinting || _printBackground)
            {
                // Skipped only when printing without background, leaving the page blank under the
                // elements.
                Brush backBrush = new SolidBrush(this.BackColor);
                g.FillRectangle(backBrush,
                    0, 0, this.Width, this.Height);
                backBrush.Dispose();
                backBrush = null;
            }

            // Hintergrundbild gestreckt
            if (_backgroundImage != null)
            {
                // The image is stretched to the full control size regardless of its aspect ratio.
                if (!this.IsPrinting || _printBackground)
                    g.DrawImage(_backgroundImage, 0, 0, this.Width, this.Height);
            }

            // testpage mmRastern?
            if (Config.Instance.ShowTestPage)
                PaintTestpage(g);

            // Jetzt Rand-Rahmen zeichnen
            if (!_isPrinting)
            {
                // Wenn kein Element, dann HIER KLICKEN im Hintergrund anzeigen
                if ((this.Elements.Count == 0) && (this.Design.ViewMode == RibbonViewMode.EDITABLE))
                    ShowClickHere(g);

                // Dotted gray guides at each border, placed by the border in mm times ScreenRatio;
                // they are never printed.
                Pen pen = new Pen(new SolidBrush(Color.Gray));
                pen.DashStyle = DashStyle.Dot;
                g.DrawLine(pen, _design.mmBorderLeft * ScreenRatio, 0, _design.mmBorderLeft * ScreenRatio, this.Height);
                g.DrawLine(pen, 0, _design.mmBorderTop * ScreenRatio, this.Width, _design.mmBorderTop * ScreenRatio);
                g.DrawLine(pen, this.Width - _design.mmBorderRight * ScreenRatio, 0, this.Width - _design.mmBorderRight * ScreenRatio, this.Height);
                g.DrawLine(pen, 0, this.Height - _design.mmBorderBottom * ScreenRatio, this.Width, this.Height - _design.mmBorderBottom * ScreenRatio);
                pen.Dispose();
                pen = null;
            }

            // In non-registered mode the watermark is drawn on screen and in print, below the
            // elements.
            if (_em.NonRegisteredMode)
                PaintDemoWatermark(g);

            // Alle RibbonElements zeichnen
            foreach (RibbonElement item in Elements)
            {
                if (clipRect.HasValue)
                {
                    // An element outside the clip is skipped unless the panel is zoomed, in which
                    // case all elements are drawn.
                    if (!item.Bounds.IntersectsWith(clipRect.Value) && !MyRibbonContainer.MyRibbonPanel.IsZoomed)
                        continue;
                }
                item.Draw(g);
            }
            
            // Vertikale Trennstriche der Seiten
            if (_printPageSeparator & _isPrinting)
                PaintPageSeparator(g);
        }

        /// <summary>
        /// Removing a control while enumerating Controls would invalidate the enumeration, so each
        /// pass removes at most one blank text element and breaks; passes repeat until one removes
        /// nothing. Example: three texts with two blank need three passes. Whitespace-only text
        /// counts as blank.
        /// </summary>
        public void DeleteRedundantTextElements()
        {
            bool removed = true;
            while (removed && NumberOfTextElements > 0)
            {
                removed = false;
                foreach (Control item in Controls)
                {
                    if (item.GetType().Name.StartsWith("RibbonElementText"))
                    {
                        RibbonElementText rt = (RibbonElementText)item;
                        if ((rt.Text.Trim().Length == 0) || (string.IsNullOrEmpty(rt.Text)))
                        {
                            Elements.Remove(rt);
                            this.Controls.Remove(item);
                            item.Dispose();
                            removed = true;
                            break;
                        }
                    }
                }
            }
            Invalidate();
        }

        /// <summary>
        /// Dreht alle RibbonElemente um degreeToRotate Grad
        /// </summary>
        /// <param name="degreeToRotate">Grad der Drehung (90, 180)</param>
        public void RotateAllElements(int degreeToRotate)
        {
            this.SuspendLayout(); // Redraws verhindern
            // Pinned elements keep their rotation; all others get degreeToRotate added to their
            // current value and are refreshed.
            for (int i = 0; i < _elements.Count; i++)
            {
                RibbonElement ie = _elements[i];
                // Versuchte Fixed-Objekte nicht zu drehen
                if (!ie.Pinned)
                {
                    ie.Rotation += degreeToRotate;
                    ie.Refresh();
                }
            }
            this.ResumeLayout();
        }

        /// <summary>
        /// Testpage, welche die Koordinatenachsen generiert.
        /// </summary>
        private void PaintTestpage(Graphics g)
        {
            // The pad is 10 mm in pixels. The grid draws one tick every 10 mm along the center
            // lines, labelled in cm. Example: mmHeight 1000 gives y = 100 ticks spaced Height /
            // 100 px, labelled i × 1000 / 100 / 10 = i.
            float pad = 10f * ScreenRatio;
            Pen pen = new Pen(Color.Gray);
            pen.DashStyle = DashStyle.Dot;

            Font font = new Font("Arial", 5f * ScreenRatio, GraphicsUnit.Pixel);
            StringFormat format = new StringFormat(StringFormatFlags.NoClip);
            format.Alignment = StringAlignment.Far;

            // Kreuz außen
            g.DrawLine(pen, pad, pad, this.Width - pad, this.Height - pad);
            // Two diagonals and a frame inset by the pad mark the drawable area.
            g.DrawLine(pen, this.Width - pad, pad, pad, this.Height - pad);
            g.DrawLine(pen, pad, 0, pad, this.Height);
            g.DrawLine(pen, 0, pad, this.Width, pad);
            g.DrawLine(pen, this.Width - pad, 0, this.Width - pad, this.Height);
            g.DrawLine(pen, 0, this.Height - pad, this.Width, this.Height - pad);

            pen.DashStyle = DashStyle.Solid;

            // Vertikale
            g.DrawLine(pen, this.Width / 2, 0, this.Width / 2, this.Height);
            // The loop runs to i ≤ y, so a tick also appears at the bottom edge when mmHeight is a
            // multiple of 10.
            float y = _design.mmHeight / 10f;
            float distY = this.Height / y;
            for (int i = 0; i <= y; i++)
            {
                g.DrawLine(pen, this.Width / 2f - pad, i * distY, this.Width / 2f + pad, i * distY);
                g.DrawString(Convert.ToInt16((i * _design.mmHeight / y) / 10).ToString(), font, Brushes.Gray, this.Width / 2, (i * distY) + 4, format);
            }

            // Horizontale
            g.DrawLine(pen, 0, this.Height / 2, this.Width, this.Height / 2);
            // Same tick scheme along the horizontal center line, using mmWidth.
            float x = _design.mmWidth / 10f;
            float distX = this.Width / x;
            for (int i = 0; i <= x; i++)
            {
                g.DrawLine(pen, i * distX, this.Height / 2f - pad, i * distX, this.Height / 2f + pad);
                g.DrawString(Convert.ToInt16(i * _design.mmWidth / x / 10).ToString(), font, Brushes.Gray, (i * distX) - 2, this.Height / 2, format);
            }

            // Infos
            if (this._pm != null)
                if (this._isPrinting || this._isPrintPreview)
                {
                    // Shown only while printing or previewing after a Print call has set _pm;
                    // paper sizes in hundredths of an inch are turned into mm by multiplying by
                    // 0.254.
                    string info =
                        string.Format(StringRes.Ribbon_Print_TestpageContent,
                        _pm.PrinterSettings.PrinterName,
                        _pm.PrinterSettings.DefaultPageSettings.PaperSize.PaperName,
                        Math.Round(_pm.PrinterSettings.DefaultPageSettings.PaperSize.Height * 0.254, 1),
                        Math.Round(_pm.PrinterSettings.DefaultPageSettings.PaperSize.Width * 0.254, 1),
                        Math.Round(_pm.PrinterSettings.DefaultPageSettings.PrintableArea.Height * 0.254, 1),
                        Math.Round(_pm.PrinterSettings.DefaultPageSettings.PrintableArea.Width * 0.254, 1),
                        Design.mmHeight, Design.mmWidth, _pm.PrinterSettings.DefaultPageSettings.PaperSource.SourceName,
                        Config.Instance.LeftOffset, ((_pm.MarginlessPrintingSupported && !_pm.PrintableAreaFits) ? StringRes.Yes : StringRes.No));
                    SizeF sf = g.MeasureString(info, font);
                    // A white box behind the text keeps the printer details readable over the
                    // grid.
                    g.FillRectangle(Brushes.White, new RectangleF(pad, this.Height - sf.Height - pad, sf.Width + pad, sf.Height));
                    g.DrawString(info, font, Brushes.Black, pad, this.Height - sf.Height - pad);
                }
            pen.Dispose();
            font.Dispose();
            format.Dispose();
        }

        private void PaintDemoWatermark(Graphics g)
        {
            Font font = new Font("Arial", 12f * ScreenRatio, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Pixel);
            StringFormat format = new StringFormat(StringFormatFlags.NoClip);
            format.Alignment = StringAlignment.Center;
            Brush brush = new HatchBrush(HatchStyle.DarkDownwardDiagonal, Color.DarkSlateGray, Color.White);
            // Integer division: Height 500 gives 20, so 21 rows are drawn at y = i × 50 ×
            // ScreenRatio; with ratio 0.5 that is every 25 px from 0 to 500.
            float lineCount = this.Height / 25;
            for (int i = 0; i <= lineCount; i++)
            {
                g.DrawString("T E S T V E R S I O N", font, brush, this.Width / 2, i * 50 * ScreenRatio, format);
            }
        }

        private void PaintPageSeparator(Graphics g)
        {
            Pen pen = new Pen(new SolidBrush(Color.Black));
            pen.Width = 1;
            pen.DashStyle = DashStyle.Dash;
            // Five dashes along y = 2, each half a fifth of the width long. Example: width 500
            // gives dashes 0–50, 100–150, 200–250, 300–350 and 400–450.
            float segmentWidth = (float)this.Width / 5;
            for (int j = 0; j < 5; j++)
            {
                g.DrawLine(pen, segmentWidth * j, 2, (segmentWidth / 2) + (segmentWidth * j), 2);
            }
            pen.Dispose();
            pen = null;
        }

        private void ShowClickHere(Graphics g)
        {
            // The font is 50 px when the container is zoomed and 30 px otherwise.
            float fontSize = MyRibbonContainer.ZoomFactor > 1.0f ? 50 : 30;
            int length = (int)fontSize * 5;
            // The buffer is at least as tall as the control is wide and at least five font sizes
            // tall, and it is centered vertically. Example: Width 300 at zoom 1 gives 150, raised
            // to 300, so the area starts at (Height − 300) / 2.
            if (length < this.Width) length = this.Width; // großen Puffer erzeugen, drehen um Bildausfälle zu verhindern
            Rectangle paintArea = new Rectangle(0, (this.Height - length) / 2, this.Width, length);
            Bitmap bitmapSource = new Bitmap(paintArea.Width, paintArea.Height, PixelFormat.Format32bppArgb);
            
            Graphics bitmapGraphics = Graphics.FromImage(bitmapSource);
            bitmapGraphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
    
            Font font = ExFont.Create(Config.Instance.DefaultFont, fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            format.FormatFlags = StringFormatFlags.NoWrap;

            bitmapGraphics.MeasureString(StringRes.HierKlicken, font);
            bitmapGraphics.DrawString(StringRes.HierKlicken, font, Brushes.Silver, new Rectangle(0, 0, paintArea.Width, paintArea.Height), format);

            // Vertical designs rotate the rendered text by 270° so it runs along the strip;
            // DrawImage then stretches the bitmap into paintArea.
            if (Design.IsVertical)
                bitmapSource.RotateFlip(RotateFlipType.Rotate270FlipNone);

            g.DrawImage(bitmapSource, paintArea);
            bitmapSource.Dispose(); bitmapSource = null;
            bitmapGraphics.Dispose(); bitmapGraphics = null;
            font.Dispose(); font = null;
            format.Dispose();
        }
        #endregion
    }
}
