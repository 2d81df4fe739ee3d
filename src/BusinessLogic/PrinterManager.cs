using System.Drawing;
using System.Drawing.Printing;

namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// Prepares the print document of one printer and tells whether the ribbon fits its page.
    /// Sizes are in hundredths of an inch, as PageSettings has them.
    /// </summary>
    public class PrinterManager
    {
        private PaperSize _printerPaperSize;
        private Size _ribbonSize;

        public PrinterManager(PrinterSettings ps)
        {
            PrinterSettings = ps;
            _printerPaperSize = ps.DefaultPageSettings.PaperSize;
        }

        public PrinterSettings PrinterSettings { get; private set; }

        /// <summary>
        /// The printer is one of the installed printers.
        /// </summary>
        public bool IsPrinterOnline()
        {
            foreach (string name in PrinterSettings.InstalledPrinters)
                if (name == PrinterSettings.PrinterName)
                    return true;
            return false;
        }

        /// <summary>
        /// A print document for this printer; with UseRibbonSizeAsPrinterPage its page is a custom
        /// paper size of the ribbon's size.
        /// </summary>
        public PrintDocument PreparePrintDoc(int mmWidth, int mmHeight)
        {
            _ribbonSize = new Size(Utils.ToInt(mmWidth / 0.254, false), Utils.ToInt(mmHeight / 0.254, false));
            PrintDocument doc = new PrintDocument();
            doc.PrinterSettings = PrinterSettings;
            if (Config.Instance.UseRibbonSizeAsPrinterPage)
            {
                PaperSize custom = new PaperSize(string.Format("{0} x {1} mm", mmWidth, mmHeight), _ribbonSize.Width, _ribbonSize.Height);
                PrinterSettings.DefaultPageSettings.PaperSize = custom;
                doc.DefaultPageSettings.PaperSize = custom;
            }
            doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            return doc;
        }

        /// <summary>
        /// The ribbon fits the page's printable area; an empty printable area means the whole page.
        /// </summary>
        public bool PrintableAreaFits
        {
            get
            {
                SizeF area = PrintableSize;
                return _ribbonSize.Width <= area.Width + 1 && _ribbonSize.Height <= area.Height + 1;
            }
        }

        /// <summary>
        /// The printer prints up to the paper's edges.
        /// </summary>
        public bool MarginlessPrintingSupported
        {
            get
            {
                PaperSize paper = PrinterSettings.DefaultPageSettings.PaperSize;
                SizeF area = PrintableSize;
                return area.Width >= paper.Width && area.Height >= paper.Height;
            }
        }

        private SizeF PrintableSize
        {
            get
            {
                PageSettings page = PrinterSettings.DefaultPageSettings;
                if (page.PrintableArea.IsEmpty)
                    return new SizeF(page.PaperSize.Width, page.PaperSize.Height);
                return page.PrintableArea.Size;
            }
        }

        /// <summary>
        /// Gives the printer its own paper size again.
        /// </summary>
        public void DeleteCustomPaperSize()
        {
            PrinterSettings.DefaultPageSettings.PaperSize = _printerPaperSize;
        }
    }
}
