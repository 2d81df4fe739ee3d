using System.Drawing;
using System.Windows.Forms;

namespace GreenRibbon2.BusinessLogic.Controls
{
    /// <summary>
    /// Small tool bar shown just above a clicked element, as a child of the element's ribbon.
    /// It is attached to the ribbon on the first Show (the element has no ribbon yet when this is
    /// built) and disposed together with its element.
    /// </summary>
    public class ContextToolbarControl : ToolStrip
    {
        private readonly RibbonElement _element;

        public ContextToolbarControl(RibbonElement element)
        {
            _element = element;
            // Clicks on the bar must not take the focus from the element, which hides the bar
            // when it loses the focus.
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
            Dock = DockStyle.None;
            GripStyle = ToolStripGripStyle.Hidden;
            CanOverflow = false;
            AutoSize = false;
            // Rows wrap at the ribbon's width, so every button stays reachable on narrow ribbons.
            LayoutStyle = ToolStripLayoutStyle.Flow;
            Visible = false;
            _element.Disposed += (sender, e) => Dispose();
        }

        public void AddItem(ToolStripItem item)
        {
            Items.Add(item);
        }

        /// <summary>
        /// Adds the bar to the element's ribbon if it has no parent yet, places it and brings it
        /// to the front.
        /// </summary>
        public new void Show()
        {
            if (Parent == null)
            {
                _element.MyRibbon.Controls.Add(this);
            }
            SetPosition();
            base.Show();
            BringToFront();
        }

        /// <summary>
        /// Places the bar at the element's left edge just above it, or just below it when there
        /// is no room above.
        /// </summary>
        public void SetPosition()
        {
            Width = System.Math.Min(PreferredSize.Width, Parent.Width);
            PerformLayout();
            Size size = new Size(Width, Items[Items.Count - 1].Bounds.Bottom + Padding.Bottom + 1);
            int top = _element.Top - size.Height;
            if (top < 0)
            {
                top = _element.Top + _element.Height;
            }
            Bounds = new Rectangle(_element.Left, top, size.Width, size.Height);
        }
    }
}
