/*
 * Lets the user pick a graphic from an image list box: OK copies the box's selected file into
 * SelectedGraphicFile, Cancel sets it to null, and both close the form.
 */
using System;
using System.Windows.Forms;

namespace GreenRibbon2.View
{
    public partial class Basic_frmSelectGraphic : Form
    {
        public Basic_frmSelectGraphic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Callers read this after the form closes; it stays null until OK is pressed.
        /// </summary>
        public string SelectedGraphicFile
        {
            get;
            private set;
        }

        void DialogFooterControl1OkClick(object sender, EventArgs e)
        {
            SelectedGraphicFile = imageListbox1.SelectedFile;
            Close();
        }

        void DialogFooterControl1CancelClick(object sender, EventArgs e)
        {
            // Null tells the caller the dialog was cancelled.
            SelectedGraphicFile = null;
            Close();
        }
    }
}
