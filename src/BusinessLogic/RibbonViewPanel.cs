using System;
using System.Windows.Forms;

namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// Renders a view of a ribbon (either left or right).
    /// </summary>
    public class RibbonViewPanel : Panel
    {
        private RibbonContainer _ribbonContainer;
        private RibbonDesign _design;

        public RibbonDesign Design
        {
            get
            {
                return _design;
            }
            set
            {
                _design = value;
                SetDesign();

                OnSizeChanged(null);
                Invalidate(true);
            }
        }
        
        public RibbonViewPanel()
        {
            _design = RibbonDesign.GetDesigns()[0];
            // This view is always forced into DEMO mode, and SetDesign does the same, so assigning
            // a design also changes that design's ViewMode.
            _design.ViewMode = RibbonViewMode.DEMO;
            _ribbonContainer = new RibbonContainer(_design, null);
            Controls.Add(_ribbonContainer);

            DoubleBuffered = true;
        }

        public void ClearRibbons()
        {
            _ribbonContainer.Clear();
        }

        private void SetDesign()
        {
            _design.ViewMode = RibbonViewMode.DEMO;
            _ribbonContainer.Design = _design;
        }

        protected override void OnSizeChanged(EventArgs e)
        {   
            // The container's on-screen width is derived from the design's millimetre proportions
            // at the current height, its height at the current width. This uses integer division,
            // and a zero mm value throws.
            int newWidthOfRibbon = _design.mmWidth * Height / _design.mmHeight;
            int middle = Height / 2;
            int newHeightOfRibbon = _design.mmHeight* Width / _design.mmWidth;

            // If the proportional width fits, the container is centred horizontally at full height
            // less 20 pixels of margin; otherwise it takes the full width and is centred
            // vertically.
            if (newWidthOfRibbon < Width)
            {
                _ribbonContainer.Left = 1 + (Width / 2) - (newWidthOfRibbon / 2);
                _ribbonContainer.Top = 10;
                _ribbonContainer.Width = newWidthOfRibbon - 2;
                _ribbonContainer.Height = Height - 20;
            }
            else
            {
                _ribbonContainer.Left = 1;
                _ribbonContainer.Top = 10 + middle - (newHeightOfRibbon / 2);
                _ribbonContainer.Width = Width -2 ;
                _ribbonContainer.Height = newHeightOfRibbon - 20;
            }
            base.OnSizeChanged(e);
            Invalidate();
        }
    }
}
