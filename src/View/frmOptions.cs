using System;
using System.Windows.Forms;

namespace GreenRibbon2.View
{
    /// <summary>
    /// Edits a copy of the user settings; only OK takes it over and saves it.
    /// </summary>
    public partial class frmOptions : Form
    {
        private Config _config;

        public frmOptions()
        {
            InitializeComponent();
            _config = Config.Instance.Clone();
            propertyGrid1.SelectedObject = _config;
        }

        /// <summary>
        /// Makes the edited copy the current settings and saves them.
        /// </summary>
        internal void ApplyAndSave()
        {
            Config.Instance = _config;
            Config.Instance.Save();
        }

        void DialogFooterControl1OkClick(object sender, EventArgs e)
        {
            ApplyAndSave();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        void DialogFooterControl1CancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
