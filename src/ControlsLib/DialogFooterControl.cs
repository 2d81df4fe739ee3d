/*
 * Footer panel for dialogs that hosts an OK and a Cancel button, lays them out from the right edge
 * and paints a line along its top. Clicks are passed on as OkClick and CancelClick with the footer
 * as sender, and closing the form is left to the handlers. Changes that alter button sizes call
 * PerformLayout, while changes to the top line only repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GreenRibbon2.ControlsLib
{
    /// <summary>
    /// Gradient dialog footer with a line along the top edge and right-aligned OK / Cancel buttons.
    /// The buttons only raise OkClick and CancelClick; the form closes itself.
    /// </summary>
    public class DialogFooterControl : ExPanel
    {
        public delegate void ClickHandler(object sender, EventArgs e);

        public event ClickHandler OkClick;
        public event ClickHandler CancelClick;

        private const int Indent = 10;
        private const int Gap = 6;

        private readonly Button _btnOk = new Button();
        private readonly Button _btnCancel = new Button();
        private uint _buttonMinWidth = 75;
        private int _marginTop = 10;
        private Color _topLineColor = Color.Gray;
        private uint _topLineWidth = 1;
        /// <summary>
        /// Defaults to OkCancel, which matches both buttons being visible from the start.
        /// </summary>
        private DialogButtons[] _visibleButtons = new DialogButtons[] { DialogButtons.OkCancel };

        public DialogFooterControl()
        {
            _btnOk.Text = "OK";
            _btnCancel.Text = "Abbruch";
            _btnOk.UseVisualStyleBackColor = true;
            _btnCancel.UseVisualStyleBackColor = true;
            // The footer, not the button, is passed as sender. With no handler attached, a click
            // does nothing.
            _btnOk.Click += (sender, e) => { if (OkClick != null) OkClick(this, e); };
            _btnCancel.Click += (sender, e) => { if (CancelClick != null) CancelClick(this, e); };
            Controls.Add(_btnOk);
            Controls.Add(_btnCancel);
        }

        public Button OkButton
        {
            get { return _btnOk; }
        }

        public Button CancelButton
        {
            get { return _btnCancel; }
        }

        public string ButtonOkText
        {
            get { return _btnOk.Text; }
            // A new text can change the button's preferred width, so the buttons are laid out
            // again.
            set { _btnOk.Text = value; PerformLayout(); }
        }

        public string ButtonCancelText
        {
            get { return _btnCancel.Text; }
            set { _btnCancel.Text = value; PerformLayout(); }
        }

        /// <summary>
        /// Stored only; the footer shows no help button.
        /// </summary>
        public string ButtonHelpText { get; set; }

        public uint ButtonMinWidth
        {
            get { return _buttonMinWidth; }
            set { _buttonMinWidth = value; PerformLayout(); }
        }

        /// <summary>
        /// Distance in pixels from the top edge to the buttons.
        /// </summary>
        public int MarginTop
        {
            get { return _marginTop; }
            set { _marginTop = value; PerformLayout(); }
        }

        public Color TopLineColor
        {
            get { return _topLineColor; }
            set { _topLineColor = value; Invalidate(); }
        }

        public uint TopLineWidth
        {
            get { return _topLineWidth; }
            set { _topLineWidth = value; Invalidate(); }
        }

        /// <summary>
        /// OK shows for Ok and OkCancel, Cancel only for OkCancel.
        /// </summary>
        public DialogButtons[] VisibleButtons
        {
            get { return _visibleButtons; }
            set
            {
                // The value must not be null, since Array.IndexOf throws on a null array. Ok alone
                // shows only OK, and an array with neither Ok nor OkCancel hides both buttons.
                _visibleButtons = value;
                _btnOk.Visible = Array.IndexOf(value, DialogButtons.Ok) >= 0 || Array.IndexOf(value, DialogButtons.OkCancel) >= 0;
                _btnCancel.Visible = Array.IndexOf(value, DialogButtons.OkCancel) >= 0;
                PerformLayout();
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Buttons are placed right to left, Cancel first. In a 400-pixel footer with 75-pixel
            // buttons, Cancel spans 315–390 and OK 234–309, with 6 pixels between them.
            int right = ClientSize.Width - Indent;
            foreach (Button btn in new Button[] { _btnCancel, _btnOk })
            {
                // Visible reads false while the form is hidden, so the set from VisibleButtons decides.
                if (btn == _btnCancel && Array.IndexOf(_visibleButtons, DialogButtons.OkCancel) < 0)
                {
                    continue;
                }
                // A button grows past the minimum width when its text needs more room.
                int width = Math.Max((int)_buttonMinWidth, btn.PreferredSize.Width);
                btn.SetBounds(right - width, _marginTop, width, btn.Height);
                right -= width + Gap;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The line spans the full width with a height of TopLineWidth pixels; 0 draws none.
            if (_topLineWidth > 0)
            {
                using (Brush lineBrush = new SolidBrush(_topLineColor))
                {
                    e.Graphics.FillRectangle(lineBrush, 0, 0, Width, (int)_topLineWidth);
                }
            }
        }
    }
}
