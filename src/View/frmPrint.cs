/*
 * Fills the printer list with the installed printers and preselects the default one; Preview and
 * OK both go through PrintRibbons. PrintRibbons warns once if either ribbon half has out-of-bounds
 * elements, then prints the left half and then the right with the same options. OK closes the
 * dialog only when printing went ahead, while Preview leaves it open.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;

namespace GreenRibbon2.View
{
    /// <summary>
    /// Prints both ribbon halves, or shows their preview, on a chosen printer.
    /// </summary>
    public partial class frmPrint : Form
    {
        public frmPrint()
        {
            InitializeComponent();
            foreach (string printer in PrinterSettings.InstalledPrinters)
                cbPrinter.Items.Add(printer);
            // A fresh PrinterSettings points at the system default printer, so its name selects
            // that entry in the list.
            cbPrinter.SelectedItem = new PrinterSettings().PrinterName;
            chkShadowOnly.Visible = RibbonPanel.HasTextWithShadow;
        }

        /// <summary>
        /// Prints both halves; returns false when the user stops at the out-of-bounds warning.
        /// </summary>
        bool PrintRibbons(bool preview)
        {
            // Because of the short-circuit, the warning appears only when at least one half has
            // elements out of bounds; answering No returns before anything is printed.
            if ((RibbonPanel.LeftRibbon.HasOutOfBoundsElements || RibbonPanel.RightRibbon.HasOutOfBoundsElements)
                && MessageBox.Show(StringRes.PrintForm_OutOfBounds, StringRes.PrintForm_OutOfBoundsTitle,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                return false;

            PrinterSettings ps = new PrinterSettings();
            // The printer is taken from the combo box text, so whatever entry it currently shows
            // is used.
            ps.PrinterName = cbPrinter.Text;
            // Checked means only the shadow of shadowed text is printed; unchecked prints both
            // text and shadow.
            TextboxShadowPrintMode printMode = chkShadowOnly.Checked ? TextboxShadowPrintMode.SHADOWONLY : TextboxShadowPrintMode.TEXTSHADOW;
            // Both halves get identical settings, left first, then right.
            RibbonPanel.LeftRibbon.Print(ps, preview, chkBackground.Checked, chkPageSeparator.Checked, chkMirror.Checked, printMode, chkReducePageHeight.Checked);
            RibbonPanel.RightRibbon.Print(ps, preview, chkBackground.Checked, chkPageSeparator.Checked, chkMirror.Checked, printMode, chkReducePageHeight.Checked);
            return true;
        }

        void BtnPreviewClick(object sender, EventArgs e)
        {
            PrintRibbons(true);
        }

        void DialogFooterControl1OkClick(object sender, EventArgs e)
        {
            // After No at the warning, the dialog stays open so the options can be changed.
            if (PrintRibbons(false))
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        void DialogFooterControl1CancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
