/*
 * Fills the info dialog's labels once, at construction, from the edition, licence and shared
 * Config values, and closes the dialog with an OK result when the footer's OK button is clicked.
 */
using System;
using System.Windows.Forms;

using GreenRibbon2.LicenseManager;

namespace GreenRibbon2.View
{
    /// <summary>
    /// Shows the program's name, version, licence state and print statistics.
    /// </summary>
    public partial class frmInfo : Form
    {
        public frmInfo()
        {
            // Must run first, because it creates the labels written below.
            InitializeComponent();
            EditionManager em = new EditionManager();
            Lm lm = new Lm();
            lblAppName.Text = em.AppName;
            lblVersion.Text = Config.Instance.AppVersion;
            // Freeware editions always show the test-version text, and IsLicenseValid is then
            // never called; the company name appears only when both checks pass.
            lblLicense.Text = (!em.IsFreeware && lm.IsLicenseValid())
                ? string.Format(StringRes.MainForm_RegisteredTo, lm.CompanyName)
                : StringRes.MainForm_TestVersion;
            lblPrintCount.Text = Config.Instance.PrintCount.ToString();
            lblPrintDate.Text = Config.Instance.PrintDate;
        }

        void DialogFooterControl1OkClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}
