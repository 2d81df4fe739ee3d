/*
 * Lets the user pick, add, edit and delete ribbon designs. The list is filled from
 * RibbonDesign.GetDesigns. Selecting an entry copies its values into the editors and the preview.
 * Editing writes every editor value back into the selected design object at once. OK saves the
 * whole list and returns the selected design; Cancel saves nothing, but edits already written into
 * the listed objects stay on those objects.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using GreenRibbon2.BusinessLogic;

namespace GreenRibbon2.View
{
    /// <summary>
    /// Lists the saved designs with a preview; designs can be added, edited and deleted.
    /// Only OK saves the list.
    /// </summary>
    public partial class frmDesignFormat : Form
    {
        /// <summary>
        /// Holds the object passed to the setter until ApplyAndSave replaces it with the list
        /// entry.
        /// </summary>
        private RibbonDesign _selectedRibbonDesign;
        /// <summary>
        /// Set while editors are filled, so FieldChanged does not write half-loaded values back:
        /// without it, setting numHeight would store the previous design's width into the new one.
        /// </summary>
        private bool _loading;

        public frmDesignFormat()
        {
            InitializeComponent();
            foreach (RibbonDesign design in RibbonDesign.GetDesigns())
                lstDesigns.Items.Add(design);
            // Needs at least one design, since index 0 throws on an empty list. Setting the index
            // fires LstDesignsSelectedIndexChanged, which fills the editors and the preview.
            lstDesigns.SelectedIndex = 0;
        }

        /// <summary>
        /// Set before showing to select the entry with the same values; after OK the chosen
        /// design, in EDITABLE mode.
        /// </summary>
        public RibbonDesign SelectedRibbonDesign
        {
            get { return _selectedRibbonDesign; }
            // The value must not be null. Entries are matched by all seven values, not by
            // reference; the first match wins, and with no match the selection stays as it was.
            set
            {
                _selectedRibbonDesign = value;
                foreach (RibbonDesign d in lstDesigns.Items)
                {
                    if (d.mmHeight == value.mmHeight && d.mmWidth == value.mmWidth
                        && d.mmBorderLeft == value.mmBorderLeft && d.mmBorderRight == value.mmBorderRight
                        && d.mmBorderTop == value.mmBorderTop && d.mmBorderBottom == value.mmBorderBottom
                        && d.Description == value.Description)
                    {
                        lstDesigns.SelectedItem = d;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Saves the list and takes the selected entry as the result.
        /// </summary>
        internal void ApplyAndSave()
        {
            // Every entry is saved, in list order, including unchanged ones.
            RibbonDesign.SaveDesigns(lstDesigns.Items.Cast<RibbonDesign>().ToList());
            _selectedRibbonDesign = (RibbonDesign)lstDesigns.SelectedItem;
            // The preview has switched the entry to DEMO mode.
            _selectedRibbonDesign.ViewMode = RibbonViewMode.EDITABLE;
        }

        void LstDesignsSelectedIndexChanged(object sender, EventArgs e)
        {
            // The as-cast yields null when nothing is selected, and the method then does nothing.
            RibbonDesign d = lstDesigns.SelectedItem as RibbonDesign;
            if (d == null)
                return;
            _loading = true;
            txtDescription.Text = d.Description;
            // NumericUpDown throws if a stored value is outside its range: 1 to 9999 for height
            // and width, 0 to 9999 for the borders.
            numHeight.Value = d.mmHeight;
            numWidth.Value = d.mmWidth;
            numBorderLeft.Value = d.mmBorderLeft;
            numBorderRight.Value = d.mmBorderRight;
            numBorderTop.Value = d.mmBorderTop;
            numBorderBottom.Value = d.mmBorderBottom;
            _loading = false;
            // The preview is set last, after all editors hold the new values.
            ribbonViewPanel1.Design = d;
        }

        void FieldChanged(object sender, EventArgs e)
        {
            // Every editor change runs this handler, so each keystroke or spin rewrites all seven
            // values.
            RibbonDesign d = lstDesigns.SelectedItem as RibbonDesign;
            if (_loading || d == null)
                return;
            d.Description = txtDescription.Text;
            // The cast to int truncates, and the editors show no decimals, so the values are whole
            // millimetres.
            d.mmHeight = (int)numHeight.Value;
            d.mmWidth = (int)numWidth.Value;
            d.mmBorderLeft = (int)numBorderLeft.Value;
            d.mmBorderRight = (int)numBorderRight.Value;
            d.mmBorderTop = (int)numBorderTop.Value;
            d.mmBorderBottom = (int)numBorderBottom.Value;
            // Setting the item again makes the list show the new DisplayName.
            lstDesigns.Items[lstDesigns.SelectedIndex] = d;
            ribbonViewPanel1.Design = d;
        }

        void BtnAddClick(object sender, EventArgs e)
        {
            // Add returns the new index; selecting it loads the new design's values into the
            // editors.
            lstDesigns.SelectedIndex = lstDesigns.Items.Add(new RibbonDesign());
        }

        void BtnDeleteClick(object sender, EventArgs e)
        {
            // Keeps at least one entry, so the list never becomes empty and OK always has a
            // selection.
            if (lstDesigns.Items.Count < 2)
                return;
            int index = lstDesigns.SelectedIndex;
            lstDesigns.Items.RemoveAt(index);
            // Example: with three entries, deleting index 2 selects min(2, 1) = 1, the new last
            // entry; deleting index 0 selects index 0, the former second entry.
            lstDesigns.SelectedIndex = Math.Min(index, lstDesigns.Items.Count - 1);
        }

        void DialogFooterControl1OkClick(object sender, EventArgs e)
        {
            // Runs before DialogResult is set, so SelectedRibbonDesign already holds the result
            // when ShowDialog returns.
            ApplyAndSave();
            this.DialogResult = DialogResult.OK;
            Close();
        }

        void DialogFooterControl1CancelClick(object sender, EventArgs e)
        {
            // Nothing is saved; the file keeps its previous list.
            this.DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
