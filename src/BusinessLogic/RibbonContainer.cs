/*
 * Frames one Ribbon in a bordered panel sized to the design's millimetre aspect ratio, with a
 * ruler strip along the top and left edges. The constructor adds the ribbon, which runs
 * OnControlAdded to place it beside and below the ruler and anchor it on all sides, so later
 * resizes by UpdateBounds carry over to it. Painting draws the ruler first, then runs the base
 * paint.
 */
namespace GreenRibbon2.BusinessLogic
{
    using GreenRibbon2.BusinessLogic.Controls;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class RibbonContainer : FlickerFreePanel
    {
        private RibbonDesign _design;
        private Ribbon _ribbon;
        private RibbonPanel _myRibbonPanel;
        /// <summary>
        /// Pixel thickness of both ruler strips and the offset of each added child.
        /// </summary>
        private int RulerWidth = 16;
        private float _zoomFactor = 1f;

        public RibbonContainer(RibbonDesign design, RibbonPanel ribbonPanel)
        {
            this.Init();
            this._design = design;
            this._myRibbonPanel = ribbonPanel;
            // Set before the ribbon is added, so the narrower demo ruler chosen there stays.
            this.RulerWidth = 16;
            this._ribbon = new Ribbon(this._design, this);
            base.Controls.Add(this._ribbon);
            this.BorderStyle = BorderStyle.FixedSingle;
            base.DoubleBuffered = true;
            base.ResizeRedraw = true;
        }

        public void Clear()
        {
            this._ribbon.Clear();
        }

        /// <summary>
        /// Shrinks the parent area by 10 px per side, then fills it in height when it is relatively
        /// wider than the design, otherwise in width. Example: a 200x800 mm design (ratio 4) in a
        /// 500x400 area has ratio 0.8 &lt; 4, so Height is 400 and Width is 400 / 800 * 200 = 100,
        /// centred 200 px in from the shrunk area's left edge.
        /// </summary>
        public void UpdateBounds(Rectangle parentRect)
        {
            this.SuspendLayout();
            parentRect.Inflate(-10, -10);
            float ribbonRatio = (float) this._design.mmHeight / this._design.mmWidth;
            float parentRatio = (float) parentRect.Height / parentRect.Width;
            if (parentRatio < ribbonRatio)
            {
                this.Height = parentRect.Height;
                this.Width = Convert.ToInt32((float) parentRect.Height / this._design.mmHeight * this._design.mmWidth);
            }
            else
            {
                this.Height = Convert.ToInt32((float) parentRect.Width / this._design.mmWidth * this._design.mmHeight);
                this.Width = parentRect.Width;
            }
            // Centred in the shrunk area; negative offsets clamp to 0.
            int top = Convert.ToInt32(parentRect.Top + ((parentRect.Height - this.Height) / 2f));
            int left = Convert.ToInt32(parentRect.Left + ((parentRect.Width - this.Width) / 2f));
            this.Top = (top > 0) ? top : 0;
            this.Left = (left > 0) ? left : 0;
            // Any factor above 1 gives the same size: the parent width minus 10 with the ratio
            // kept, so the height may exceed the parent; Top keeps its unzoomed value.
            if (this.ZoomFactor > 1f)
            {
                this.Width = parentRect.Width - 10;
                this.Height = Convert.ToInt32((float) (parentRect.Width - 10) / this._design.mmWidth * this._design.mmHeight);
                this.Left = 5;
            }
            this.ResumeLayout();
        }


        protected override void OnPaint(PaintEventArgs e)
        {
            this.SuspendLayout();
            // The ruler goes down before base.OnPaint, so Paint handlers draw over it.
            this.DrawRuler(e.Graphics);
            base.OnPaint(e);
            this.ResumeLayout();
        }

        protected override void OnClick(EventArgs e)
        {
            Program.DbgWin.DebugObject = this;
            base.OnClick(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (this._design.ViewMode == RibbonViewMode.DEMO)
            {
                this.RulerWidth = 10;
            }
            // Children start at the ruler's inner corner and fill the rest of the panel; the
            // four-side anchor keeps those margins on resize.
            e.Control.Left = this.RulerWidth;
            e.Control.Top = this.RulerWidth;
            e.Control.Width = this.Width - this.RulerWidth;
            e.Control.Height = this.Height - this.RulerWidth;
            e.Control.Anchor = (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom);
            base.OnControlAdded(e);
        }

        private void DrawRuler(Graphics g)
        {
            int fontSize = 7;
            if (this._design.ViewMode == RibbonViewMode.DEMO)
            {
                fontSize = 5;
            }
            Font font = new Font("Arial Narrow", fontSize);
            StringFormat format = new StringFormat(StringFormatFlags.NoClip) {
                Alignment = StringAlignment.Far
            };
            Rectangle rect = new Rectangle(0, 0, this.RulerWidth, this.Height);
            g.FillRectangle(Brushes.LightGray, rect);
            g.DrawLine(Pens.DarkGray, this.RulerWidth - 1, this.RulerWidth, this.RulerWidth - 1, this.Height);
            // The tick count comes from integer division by 36: 800 mm gives 22 sections of about
            // 36.4 mm each, and a size of 36 mm or less gets a bare strip.
            if (this._design.mmHeight > 36)
            {
                float sections = this._design.mmHeight / 36;
                float sectionHeight = (this.Height - this.RulerWidth) / sections;
                for (int i = 0; i <= sections; i++)
                {
                    g.DrawLine(Pens.DarkGray, 0f, this.RulerWidth + (i * sectionHeight), this.RulerWidth, this.RulerWidth + (i * sectionHeight));
                    // Labels are centimetres rounded by Convert.ToInt16: i = 1 gives 800 / 22 / 10
                    // ≈ 3.6, shown as 4; the loop includes i = sections, so the last tick reads
                    // 80.
                    g.DrawString(Convert.ToInt16(i * this._design.mmHeight / sections / 10f).ToString(), font, Brushes.Gray, this.RulerWidth - 2, (i * sectionHeight) + 4, format);
                }
            }
            rect = new Rectangle(0, 0, this.Width, this.RulerWidth);
            g.FillRectangle(Brushes.LightGray, rect);
            g.DrawLine(Pens.DarkGray, this.RulerWidth, this.RulerWidth - 1, this.Width, this.RulerWidth - 1);
            if (this._design.mmWidth > 36)
            {
                float sections = this._design.mmWidth / 36;
                float sectionWidth = (this.Width - this.RulerWidth) / sections;
                for (int j = 0; j <= sections; j++)
                {
                    g.DrawLine(Pens.DarkGray, this.RulerWidth + (j * sectionWidth), 0f, this.RulerWidth + (j * sectionWidth), this.RulerWidth);
                    // Right-aligned text ends 2 px left of its tick.
                    g.DrawString(Convert.ToInt16(j * this._design.mmWidth / sections / 10f).ToString(), font, Brushes.Gray, (this.RulerWidth + (j * sectionWidth)) - 2f, 2f, format);
                }
            }
            font.Dispose();
            font = null;
            format.Dispose();
        }

        public Ribbon Ribbon
        {
            get
            {
                return this._ribbon;
            }
        }

        public RibbonPanel MyRibbonPanel
        {
            get
            {
                return this._myRibbonPanel;
            }
        }

        public RibbonDesign Design
        {
            get
            {
                return this._design;
            }
            // The ribbon gets the same design; the panel keeps its size until UpdateBounds runs
            // again.
            set
            {
                this._design = value;
                this._ribbon.Design = value;
            }
        }

        public float ZoomFactor
        {
            get
            {
                return this._zoomFactor;
            }
            set
            {
                // Values outside [1, 100) are ignored, and the previous factor stays.
                if ((value >= 1f) && (value < 100f))
                {
                    this._zoomFactor = value;
                }
            }
        }
    }
}
