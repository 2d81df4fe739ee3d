/*
 * Edits the text of a ribbon text element together with its format. A caller sets the properties
 * before showing the dialog and reads them after OK. Most properties map directly onto a control.
 * Font name and style live in fields, because no control holds them, and every change to them
 * refreshes the font label through ShowFont. Both colour buttons share one handler and keep the
 * chosen colour in their BackColor, which TextColor and ShadowColor read back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GreenRibbon2.View
{
    /// <summary>
    /// Dialog for the text of a text element and its format. Set the properties before ShowDialog
    /// and read them after OK.
    /// </summary>
    public partial class frmText : Form
    {
        /// <summary>
        /// These defaults stand until a caller or the font dialog sets them; the constructor's
        /// ShowFont shows them at once.
        /// </summary>
        string _fontName = "Arial";
        FontStyle _fontStyle = FontStyle.Regular;

        public frmText()
        {
            InitializeComponent();
            // Enter and Esc act as the footer's OK and Cancel buttons.
            AcceptButton = dialogFooterControl1.OkButton;
            CancelButton = dialogFooterControl1.CancelButton;
            ShowFont();
        }

        public string RibbonText
        {
            get { return txtText.Text; }
            set { txtText.Text = value; }
        }

        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; ShowFont(); }
        }

        public FontStyle FontStyle
        {
            get { return _fontStyle; }
            set { _fontStyle = value; ShowFont(); }
        }

        /// <summary>
        /// Font size in mm; values outside 1..500 are set to the nearest limit.
        /// </summary>
        public int mmFontSize
        {
            get { return (int)nudSize.Value; }
            // The value is clamped before it is assigned, because NumericUpDown throws on
            // out-of-range values: 0 becomes 1, 800 becomes 500, and 42 stays 42.
            set { nudSize.Value = Math.Max(nudSize.Minimum, Math.Min(nudSize.Maximum, value)); }
        }

        public Color TextColor
        {
            get { return btnTextColor.BackColor; }
            set { btnTextColor.BackColor = value; }
        }

        public bool HasShadow
        {
            get { return chkShadow.Checked; }
            set { chkShadow.Checked = value; }
        }

        public Color ShadowColor
        {
            get { return btnShadowColor.BackColor; }
            set { btnShadowColor.BackColor = value; }
        }

        public bool Outlined
        {
            get { return chkOutline.Checked; }
            set { chkOutline.Checked = value; }
        }

        void ShowFont()
        {
            string text = _fontName;
            // Each flag is tested on its own, so Bold | Italic shows as "Arial, fett, kursiv";
            // underline and strikeout add nothing to the label.
            if ((_fontStyle & FontStyle.Bold) != 0)
                text += ", fett";
            if ((_fontStyle & FontStyle.Italic) != 0)
                text += ", kursiv";
            lblFont.Text = text;
        }

        void BtnFontClick(object sender, EventArgs e)
        {
            using (FontDialog dlg = new FontDialog())
            {
                // Underline, strikeout and colour choices are hidden, since colour has its own
                // buttons.
                dlg.ShowEffects = false;
                // The 12 pt size only serves to preselect name and style; the size picked in the
                // dialog is discarded, because size is set in mm through nudSize.
                dlg.Font = new Font(_fontName, 12F, _fontStyle);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    _fontName = dlg.Font.Name;
                    _fontStyle = dlg.Font.Style;
                    ShowFont();
                }
            }
        }

        /// <summary>
        /// Shared by both colour buttons: the chosen colour becomes the button's BackColor.
        /// </summary>
        void BtnColorClick(object sender, EventArgs e)
        {
            // The cast relies on this handler being wired only to the two colour buttons.
            Button btn = (Button)sender;
            using (ColorDialog dlg = new ColorDialog())
            {
                // The dialog opens on the button's current colour; Cancel leaves that colour
                // unchanged.
                dlg.Color = btn.BackColor;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    btn.BackColor = dlg.Color;
            }
        }

        void DialogFooterControl1OkClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        void DialogFooterControl1CancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
