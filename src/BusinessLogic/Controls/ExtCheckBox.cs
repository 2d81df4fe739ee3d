using System;
using System.Drawing;
using System.Windows.Forms;

namespace GreenRibbon2.BusinessLogic.Controls
{
    /// <summary>
    /// CheckBox shown as a flat toggle button; the checked state is drawn highlighted.
    /// </summary>
    public class ExtCheckBox : CheckBox
    {
        public ExtCheckBox()
        {
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            TextAlign = ContentAlignment.MiddleCenter;
            ImageAlign = ContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// Sets the highlight through BackColor: Mono draws FlatAppearance.CheckedBackColor for the
        /// focused box instead of the checked one.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            BackColor = Checked ? SystemColors.GradientActiveCaption : Color.Empty;
            base.OnCheckedChanged(e);
        }
    }
}
