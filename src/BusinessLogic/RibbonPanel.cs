/*
 * Builds the layout page: two auto-scrolling halves, each holding a RibbonContainer, with a
 * vertical button bar between them. The constructor publishes the two ribbons and the panel itself
 * through static members, so other code such as UndoManager can reach them without a reference,
 * and the last panel constructed replaces the earlier one there. Resize splits the width around
 * the middle bar, passes the zoom factor to both containers and restores the scroll positions that
 * the scroll handlers and ScrollDown record. Each button handler first stores an undo snapshot and
 * then applies the same operation to both ribbons.
 */
using GreenRibbon2.BusinessLogic.Controls;
using GreenRibbon2.ControlsLib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GreenRibbon2.BusinessLogic
{
    /// <summary>
    /// This is the main part of the Layouting Page. This panel contains the two ribbon containers
    /// and the panel containing buttons is in the middle.
    /// </summary>
    public class RibbonPanel : FlickerFreePanel
    {
        /// <summary>
        /// Assigned by the constructor from its containers, so IsDirty, HasTextWithShadow and the
        /// other members that read these need a RibbonPanel to have been constructed first.
        /// </summary>
        public static Ribbon LeftRibbon;
        public static Ribbon RightRibbon;
        /// <summary>
        /// Set to the sync-format toggle's new state each time that checkbox changes, including
        /// when EnableRibbonButtons sets it from the design.
        /// </summary>
        public bool WasSyncTextFormatTurnedOn { get; set; }

        private RibbonContainer _leftRibbonContainer;
        private RibbonContainer _rightRibbonContainer;

        private RibbonDesign _design;

        /// <summary>
        /// Assigned in the constructor and returned by Instance.
        /// </summary>
        private static RibbonPanel    _myInstance;

        private FlickerFreePanel  _leftPanel;
        private FlickerFreePanel  _rightPanel;

        /// <summary>
        /// Remembered vertical scroll offsets of the two halves, updated by the scroll handlers and
        /// ScrollDown and re-applied by Resize after the panels are given new bounds.
        /// </summary>
        private int lastScrollPosLeft;
        private int lastScrollPosRight;
        /// <summary>
        /// The shared UndoManager instance; every layout, rotate and compress handler calls Add on
        /// it before changing anything, so an undo returns to the state before the click.
        /// </summary>
        private UndoManager _undoManager = UndoManager.GetInstance();
        /// <summary>
        /// Supplies the font size that BtnCompressAllClick applies to all text elements.
        /// </summary>
        RibbonElementText _lastSelectedTextElement;

        /// <summary>
        /// 1 when not zoomed; cbZoom_CheckedChanged sets it to maxZoom * 0.25, and Resize passes it
        /// to both containers.
        /// </summary>
        private float _zoomFactor = 1f;

        /// <summary>
        /// Used as the width of the painted gray strip, of the button panel and of its labels, and
        /// as the gap Resize leaves between the two halves.
        /// </summary>
        readonly int MIDDLEBARWIDTH = 64;
        readonly int MIDDLEBARHEIGHT = 48;


        /// <summary>
        /// With the value 30, a checked zoom toggle gives 30 * 0.25 = 7.5 as the zoom factor.
        /// </summary>
        int maxZoom = 30;

        private ToolTip _toolTip;
        private ExPanel _ribbonButtonPanel;
        private ExtCheckBox _cbZoom;

        public static RibbonPanel Instance
        {
            get { return _myInstance; }
        }

        /// <summary>
        /// Returns <code>true</code> if there are any unsaved changes; <code>false</code> otherwise.
        /// </summary>
        public static bool IsDirty
        {
            // True when either ribbon reports unsaved changes.
            get { return LeftRibbon.IsDirty || RightRibbon.IsDirty; }
        }

        public RibbonDesign Design 
        {
            // The setter pushes the design to both containers, re-evaluates the buttons (the
            // compress button depends on the design being vertical), then re-runs the layout
            // through OnSizeChanged and repaints the children.
            get
            {
                return _design;
            }
            set
            {
                _design = value;
                SetDesign();
                EnableRibbonButtons();

                OnSizeChanged(null);
                Invalidate(true);
            }
        }

        public int TotalNumberOfElements
        {
            // Counts every element on both ribbons; EnableRibbonButtons enables the bar only when
            // this is above zero.
            get { return LeftRibbon.Elements.Count + RightRibbon.Elements.Count; }
        }

        public int TotalNumberOfTextElements
        {
            get { return LeftRibbon.NumberOfTextElements + RightRibbon.NumberOfTextElements; }
        }

        public int TotalNumberOfGraphicElements
        {
            // Derived by subtraction: with 10 elements in total, 4 of them text, this returns 6.
            get { return TotalNumberOfElements - TotalNumberOfTextElements; }
        }

        /// <summary>
        /// Returns <code>true</code> if at least one text element on either ribbon has
        /// a shadow effect.
        /// </summary>
        public static bool HasTextWithShadow
        {
            get
            {
                return LeftRibbon.HasTextWithShadow || RightRibbon.HasTextWithShadow;
            }
        }

        public RibbonElementText LastSelectedTextElement
        {
            get
            {
                return _lastSelectedTextElement;
            }
            set
            {
                _lastSelectedTextElement = value;
            }
        }

        /// <summary>
        /// The button panel is created last because CreateRibbonButtons also builds the tooltip and
        /// _cbZoom. The two static ribbon fields are set only after the containers exist.
        /// </summary>
        public RibbonPanel()
        {
            Init();
            _myInstance = this;

            _leftPanel = new FlickerFreePanel();
            _leftPanel.AutoScroll = true;
            _leftPanel.BackColor = Color.Transparent;
            _leftPanel.Scroll += new ScrollEventHandler(_leftPanel_Scroll);

            _rightPanel = new FlickerFreePanel();
            _rightPanel.AutoScroll = true;
            _rightPanel.BackColor = Color.Transparent;
            _rightPanel.Scroll +=new ScrollEventHandler(_rightPanel_Scroll);

            Controls.Add(_leftPanel);
            Controls.Add(_rightPanel);

            // The first entry of GetDesigns becomes the starting design. It is assigned to the
            // field directly, so the setter's button enabling and re-layout do not run here.
            _design = RibbonDesign.GetDesigns()[0];

            _leftRibbonContainer = new RibbonContainer(_design, this);
            _rightRibbonContainer = new RibbonContainer(_design, this);

            _leftPanel.Controls.Add(_leftRibbonContainer);
            _rightPanel.Controls.Add(_rightRibbonContainer);

            LeftRibbon = _leftRibbonContainer.Ribbon;
            RightRibbon = _rightRibbonContainer.Ribbon;
            
            _ribbonButtonPanel = CreateRibbonButtons();
            this.Controls.Add(_ribbonButtonPanel);

            // ResizeRedraw makes the control repaint completely on every resize, so the centred
            // gray strip follows the new width.
            base.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        void _rightPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // Hides the selected element's context toolbar on each scroll event of this half.
            if (RightRibbon.SelectedElement != null)
            {
                RightRibbon.SelectedElement.ContextToolbar.Hide();
            }

            lastScrollPosRight = _rightPanel.VerticalScroll.Value;
            // When sync is on, scrolling one half drags the other half along, and the other half
            // remembers its new position too.
            if (Config.Instance.RibbonViewScrollSync)
            {
                // The assignment is repeated because a single write to an AutoScroll panel's
                // VerticalScroll.Value can leave the scrollbar thumb out of step with the content
                // in Windows Forms.
                _leftPanel.VerticalScroll.Value = _rightPanel.VerticalScroll.Value;
                _leftPanel.VerticalScroll.Value = _rightPanel.VerticalScroll.Value;
                lastScrollPosLeft = _leftPanel.VerticalScroll.Value;
            }            
        }

        void _leftPanel_Scroll(object sender, ScrollEventArgs e)
        {
            // Mirror of _rightPanel_Scroll for the left half, with the same synced scrolling and
            // the same remembered position.
            if (LeftRibbon.SelectedElement != null)
            {
                LeftRibbon.SelectedElement.ContextToolbar.Hide();
            }

            lastScrollPosLeft = _leftPanel.VerticalScroll.Value;
            if (Config.Instance.RibbonViewScrollSync)
            {
                _rightPanel.VerticalScroll.Value = _leftPanel.VerticalScroll.Value;
                _rightPanel.VerticalScroll.Value = _leftPanel.VerticalScroll.Value;
                lastScrollPosRight = _rightPanel.VerticalScroll.Value;
            }
        }

        public void ClearRibbons()
        {
            // Empties both containers and then invalidates the panel and all of its children.
            _leftRibbonContainer.Clear();
            _rightRibbonContainer.Clear();

            this.Invalidate(true);
        }

        private void SetDesign()
        {
            // Gives both containers the same design.
            _leftRibbonContainer.Design = _design;
            _rightRibbonContainer.Design = _design;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Only re-lays out the children. base.OnSizeChanged is not called, so the SizeChanged
            // event is not raised from here, and the null argument the Design setter passes is
            // never read.
            Resize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            this.SuspendLayout();

            // A line as wide as MIDDLEBARWIDTH drawn down the horizontal centre paints a gray
            // strip 64 px wide, centred on Width / 2, behind the button panel. The pen is disposed
            // before the base paint runs.
            Pen pen = new Pen(System.Drawing.Color.LightGray);
            pen.Width = MIDDLEBARWIDTH;

            e.Graphics.DrawLine(pen, Width / 2, this.Top, Width / 2, this.Height);

            pen.Dispose();
            pen = null;

            base.OnPaint(e);

            this.ResumeLayout();
        }

        private void DrawShadow(PaintEventArgs e, RibbonContainer rc)
        {
            // Draws the background image over the container bounds grown by 4 px on each side: a
            // 100x200 box at (10,10) becomes 108x208 at (6,6).
            Rectangle r = rc.Bounds;
            r.Inflate(4, 4);
            e.Graphics.DrawImage(ImageResources.bg, r);
        }

        public override void Refresh()
        {
            // Replaces the control's normal refresh: base.Refresh is not called, and both ribbons
            // are redrawn instead.
            this.SuspendLayout();

            LeftRibbon.Redraw();
            RightRibbon.Redraw();

            this.ResumeLayout();
        }

        private void Resize()
        {
            this.SuspendLayout();

            // Example with Width 800 and MIDDLEBARWIDTH 64: the left half is x=1, width
            // 400-32-1=367; the right half starts at 367+64+1=432 with the same width and ends at
            // 799. The button panel is placed at 400-32=368, filling 368 to 431.
            Rectangle leftBounds = new Rectangle(1, 0, (Width / 2) - (MIDDLEBARWIDTH / 2) - 1, this.Height);
            Rectangle rightBounds = new Rectangle(leftBounds.Width + MIDDLEBARWIDTH + 1, 0, (Width / 2) - (MIDDLEBARWIDTH / 2) - 1, this.Height);

            _leftPanel.Bounds = leftBounds;
            _rightPanel.Bounds = rightBounds;

            // The zoom factor is set before UpdateBounds so that each container can size itself
            // with the current zoom.
            _leftRibbonContainer.ZoomFactor = _zoomFactor;
            _leftRibbonContainer.UpdateBounds(leftBounds);

            _rightRibbonContainer.ZoomFactor = _zoomFactor;
            _rightRibbonContainer.UpdateBounds(leftBounds);

            _ribbonButtonPanel.Height = this.Height;
            _ribbonButtonPanel.Left = Width / 2 - (MIDDLEBARWIDTH / 2);

            // Puts back the remembered offset only when it is below the new scroll Maximum,
            // otherwise keeps the current value. For example, a remembered 500 with Maximum 300 is
            // not applied. Each assignment is repeated for the same reason as in the scroll
            // handlers.
            _leftPanel.VerticalScroll.Value = (lastScrollPosLeft < _leftPanel.VerticalScroll.Maximum) ? lastScrollPosLeft : _leftPanel.VerticalScroll.Value;
            _leftPanel.VerticalScroll.Value = (lastScrollPosLeft < _leftPanel.VerticalScroll.Maximum) ? lastScrollPosLeft : _leftPanel.VerticalScroll.Value; 
            
            _rightPanel.VerticalScroll.Value = (lastScrollPosRight < _rightPanel.VerticalScroll.Maximum) ? lastScrollPosRight : _rightPanel.VerticalScroll.Value;
            _rightPanel.VerticalScroll.Value = (lastScrollPosRight < _rightPanel.VerticalScroll.Maximum) ? lastScrollPosRight : _rightPanel.VerticalScroll.Value;

            this.ResumeLayout();
         }

        public bool IsZoomed
        {
            // Reflects the zoom toggle directly rather than comparing _zoomFactor.
            get { return _cbZoom.Checked; }
        }

        /// <summary>
        /// Enabled buttons only if there are elements on the ribbon. Otherwise they are disabled.
        /// </summary>
        public void EnableRibbonButtons()
        {
            // Buttons are matched by the "btn" name prefix that CreateRibbonButtons gives them, so
            // renaming a button removes it from this logic. Labels have no name and the zoom
            // toggle is not touched. The compress button stays disabled for vertical designs
            // whatever the element count.
            bool enabled = TotalNumberOfElements > 0;
            foreach (Control c in _ribbonButtonPanel.Controls)
            {
                if (c.Name.StartsWith("btn"))
                {
                    if (c.Name == "btnCompressAll" && Design.IsVertical)
                    {
                        c.Enabled = false;
                        continue;
                    }
                    c.Visible = false;
                    c.Enabled = enabled;
                    c.Visible = true;

                }
                if (c.Name == "cbFormatCopy")
                {
                    CheckBox cb = c as CheckBox;
                    if (cb != null)
                    {
                        // Setting Checked raises CheckedChanged when the value differs, which runs
                        // cbFormatCopy_CheckedChanged and writes the same value back to both
                        // designs and to WasSyncTextFormatTurnedOn.
                        cb.Checked = LeftRibbon.Design.SyncTextFormat;
                    }
                }
            }
        }

        private ExPanel CreateRibbonButtons()
        {
           // Controls are stacked from the top. Each Insert helper returns the bottom edge of what
           // it added, which becomes the next top. Labels and buttons are 48 px high and toggles
           // 32 px, so the first label covers 0 to 48 and btnAlignTop covers 48 to 96.
           ExPanel panel = new ExPanel();
           panel.Width = MIDDLEBARWIDTH;
           panel.Top = 0;

           panel.GradientFirstColor = SystemColors.ControlLightLight;
           panel.GradientSecondColor = SystemColors.ControlLightLight;
           panel.GradientAngle = 0;

           // Must run before any Insert helper, because they all register tooltips on _toolTip.
           InitToolTip();
           int top = InsertLabel(StringRes.RibbonPanel_ButtonBarLabelAlign, panel, 0);
           top = InsertButton("btnAlignTop", StringRes.RibbonPanel_BtnAlignTopText, StringRes.RibbonPanel_BtnAlignTopToolTip, ImageResources.shape_align_top, new EventHandler(BtnLayoutTopClick), panel, top);
           top = InsertButton("btnAlignMiddle", StringRes.RibbonPanel_BtnAlignMiddleText, StringRes.RibbonPanel_BtnAlignMiddleToolTip, ImageResources.shape_align_middle, new EventHandler(BtnLayoutMiddleClick), panel, top);
           top = InsertButton("btnAlignBottom", StringRes.RibbonPanel_BtnAlignBottomText, StringRes.RibbonPanel_BtnAlignBottomToolTip, ImageResources.shape_align_bottom, new EventHandler(BtnLayoutBottomClick), panel, top);
           top = InsertButton("btnAlignMiddleBottom", StringRes.RibbonPanel_BtnAlignBottomMiddleText, StringRes.RibbonPanel_BtnAlignBottomMiddleToolTip, ImageResources.shape_align_middle_bottom, new EventHandler(BtnLayoutMiddleElementsClick), panel, top);
           
           top = InsertLabel(StringRes.RibbonPanel_ButtonBarLabelRotate, panel, top);
           top = InsertButton("btnRotateAllLeft", StringRes.RibbonPanel_BtnRotateAllLeftText, StringRes.RibbonPanel_BtnRotateAllLeftToolTip, ImageResources.arrow_rotate_anticlockwise, new EventHandler(BtnRotateLeftClick), panel, top);
           top = InsertButton("btnRotateAllRight", StringRes.RibbonPanel_BtnRotateAllRightText, StringRes.RibbonPanel_BtnRotateAllRightToolTip, ImageResources.arrow_rotate_clockwise, new EventHandler(BtnRotateRightClick), panel, top);

           top = InsertLabel(StringRes.RibbonPanel_btnOptimalFontText, panel, top);
           // Left without text because the label inserted just above names it.
           top = InsertButton("btnCompressAll", "", StringRes.RibbonPanel_btnOptimalFontToolTip, ImageResources.btnOptimalFont, new EventHandler(BtnCompressAllClick), panel, top);

           top = InsertLabel(StringRes.RibbonPanel_ButtonBar_SyncFontLabel, panel, top);
           top = InsertToggleButton("cbFormatCopy", StringRes.RibbonPanel_ButtonBar_SyncFontHint, new EventHandler(cbFormatCopy_CheckedChanged), panel, top, new ExtCheckBox());

           top = InsertLabel(StringRes.RibbonPanel_ButtonBar_LabelZoom, panel, top);

           // Kept in a field because IsZoomed, ToggleZoom and the zoom handler read it.
           _cbZoom = new ExtCheckBox();
           top = InsertToggleButton("cbZoom", StringRes.RibbonPanel_ButtonBar_ZoomTooltip, new EventHandler(cbZoom_CheckedChanged), panel, top, _cbZoom);

           return panel;
        }

        void cbFormatCopy_CheckedChanged(object sender, EventArgs e)
        {
            // Copies the toggle state into both ribbons' designs, so each side uses the same sync
            // setting.
            if (sender != null)
            {
                CheckBox cb = sender as CheckBox;
                if (cb != null)
                {
                    LeftRibbon.Design.SyncTextFormat = cb.Checked;
                    RightRibbon.Design.SyncTextFormat = cb.Checked;
                    WasSyncTextFormatTurnedOn = cb.Checked;
                }
            }            
        }

        void cbZoom_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, the factor becomes 7.5. Resize hands it to the containers, Refresh
            // redraws both ribbons, and ScrollDown then moves both halves to the bottom and
            // records those positions.
            _zoomFactor = (_cbZoom.Checked) ? maxZoom * 0.25f : 1f;
            Resize();
            Refresh();
            ScrollDown(true, true);
        }

        public void ToggleZoom()
        {
            // Flipping Checked raises CheckedChanged, so zooming goes through
            // cbZoom_CheckedChanged exactly as a click would.
            _cbZoom.Checked = !_cbZoom.Checked;
        }

        private void InitToolTip()
        {
            _toolTip = new ToolTip();
            // AutomaticDelay also resets the other tooltip delays from its own value, so
            // AutoPopDelay is set afterwards to keep its 30-second value. Swapping these two lines
            // would lose it.
            _toolTip.AutomaticDelay = 750;
            _toolTip.AutoPopDelay = 30000;
        }

        private int InsertButton(string name, string text, string tooltip, Image image, EventHandler clickEventHandler, ExPanel container, int top)
        {
            // Each button is 56 px wide (64 - 8), placed at left 4 to centre it in the bar, and
            // gets its own 7.5-point font. The return value is its bottom edge for the next
            // control.
            MyButton btn = new MyButton();
            btn.Name = name;
            btn.Font = new System.Drawing.Font(SystemFonts.DefaultFont.FontFamily, 7.5f, FontStyle.Regular);
            btn.Text = text;
            _toolTip.SetToolTip(btn, tooltip);
            btn.ImageAlign = ContentAlignment.MiddleCenter;
            btn.TextAlign = ContentAlignment.BottomCenter;
            btn.TextImageRelation = TextImageRelation.ImageAboveText;

            btn.UseVisualStyleBackColor = false;
            btn.BackColor = System.Drawing.Color.Transparent;
            btn.FlatAppearance.BorderSize = 0;
            btn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            btn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.GradientActiveCaption;
            btn.FlatStyle = FlatStyle.Flat;

            btn.Image = image;
            btn.Width = MIDDLEBARWIDTH - 8;
            btn.Height = MIDDLEBARHEIGHT;
            btn.Left = (MIDDLEBARWIDTH - btn.Width) / 2;
            btn.Top = top;
            btn.Click += clickEventHandler;
            container.Controls.Add(btn);

            return btn.Top + btn.Height;
        }

        private int InsertLabel(string text, ExPanel container, int top)
        {
            // The label spans the full bar width with its text aligned to the bottom, so the text
            // sits just above the control inserted after it.
            Label label = new Label();
            label.Left = 0;
            label.Width = MIDDLEBARWIDTH;
            label.Height = MIDDLEBARHEIGHT;
            label.Top = top;
            label.TextAlign = ContentAlignment.BottomCenter;
            label.Text = text;
            label.BackColor = Color.Transparent;
            container.Controls.Add(label);

            return label.Top + label.Height;
        }

        private int InsertToggleButton(string name, string tooltip, EventHandler clickEventHandler, ExPanel container, int top, ExtCheckBox cb)
        {
            // Takes the checkbox from the caller so a reference can be kept, as for _cbZoom. The
            // handler is attached to CheckedChanged, so changes made in code also run it.
            cb.Name = name;
            cb.Width = MIDDLEBARWIDTH - 8;
            cb.Height = 32;
            cb.Left = (MIDDLEBARWIDTH - cb.Width) / 2;
            cb.Top = top;
            cb.CheckedChanged += clickEventHandler;
            _toolTip.SetToolTip(cb, tooltip);
            container.Controls.Add(cb);

            return cb.Top + cb.Height;
        }

        public void BtnLayoutTopClick(object sender, EventArgs e)
        {
            _undoManager.Add();

            LeftRibbon.PerformAutoLayout(AutoLayoutMode.TOP, 0);
            RightRibbon.PerformAutoLayout(AutoLayoutMode.TOP, 0);
        }

        public void BtnLayoutMiddleClick(object sender, EventArgs e)
        {
            _undoManager.Add();
            
            LeftRibbon.PerformAutoLayout(AutoLayoutMode.MIDDLE, 0);
            RightRibbon.PerformAutoLayout(AutoLayoutMode.MIDDLE, 0);
        }

        public void BtnLayoutMiddleElementsClick(object sender, EventArgs e)
        {
            _undoManager.Add();
            
            // Half the difference in element height, excluding pinned elements. Left 300 and right
            // 200 give 50, so the left side goes to the bottom and the right side gets
            // MIDDLE_ELEMS with 50. Left 200 and right 300 give -50, so the left side gets
            // MIDDLE_ELEMS with 50. Equal heights, or a difference of 1 (which truncates to 0),
            // take the else branch with 0.
            int diff = (LeftRibbon.TotalHeightOfElementsWOPinned - RightRibbon.TotalHeightOfElementsWOPinned) / 2;

            if (diff > 0)
            {
                LeftRibbon.PerformAutoLayout(AutoLayoutMode.BOTTOM, 0);
                RightRibbon.PerformAutoLayout(AutoLayoutMode.MIDDLE_ELEMS, Math.Abs(diff));
            }
            else
            {
                LeftRibbon.PerformAutoLayout(AutoLayoutMode.MIDDLE_ELEMS, Math.Abs(diff));
                RightRibbon.PerformAutoLayout(AutoLayoutMode.BOTTOM, 0);
            }
        }

        public void BtnLayoutBottomClick(object sender, EventArgs e)
        {
            _undoManager.Add();
            
            LeftRibbon.PerformAutoLayout(AutoLayoutMode.BOTTOM, 0);
            RightRibbon.PerformAutoLayout(AutoLayoutMode.BOTTOM, 0);
        }

        public void BtnRotateRightClick(object sender, EventArgs e)
        {
            _undoManager.Add();
            
            // Rotates every element on both ribbons by 90 degrees, then redraws both ribbons.
            LeftRibbon.RotateAllElements(90);
            RightRibbon.RotateAllElements(90);

            LeftRibbon.Redraw();
            RightRibbon.Redraw();
        }

        public void BtnRotateLeftClick(object sender, EventArgs e)
        {
            _undoManager.Add();
            
            // Same as BtnRotateRightClick with -90 degrees.
            LeftRibbon.RotateAllElements(-90);
            RightRibbon.RotateAllElements(-90);

            LeftRibbon.Redraw();
            RightRibbon.Redraw();
        }

        public void BtnCompressAllClick(object sender, EventArgs e)
        {
            _undoManager.Add();
            
            // Uses the font size of the last selected text element. No selection, or a pinned
            // element, gives 0, and the size-unifying step below is then skipped.
            int size = (LastSelectedTextElement != null && !LastSelectedTextElement.Pinned) ? LastSelectedTextElement.mmFontSize : 0;

            // First, optimize the font on the whole ribbon so that every text element has the same font size set.
            // The font size set is the font size of the element the user has last clicked on with the mouse.
            if (size > 0)
            {
                LeftRibbon.Elements.SetFontSizeAllTextElements(size);
                RightRibbon.Elements.SetFontSizeAllTextElements(size);
            }

            // Then, get the minimum compress factor of either ribbon
            // We need to get both first and then pick one because both ribbons must have
            // the same font size.
            float lc = LeftRibbon.Elements.GetMinTextCompressionFactor();
            float rc = RightRibbon.Elements.GetMinTextCompressionFactor();
            // Example: left 0.8 and right 0.6 give 0.6 for both ribbons.
            float compressfactor = ((lc < rc) ? lc : rc);

            // Finally perform the compression on both ribbons
            LeftRibbon.Elements.CompressAllTextelements(compressfactor);
            RightRibbon.Elements.CompressAllTextelements(compressfactor);

            LeftRibbon.Redraw();
            RightRibbon.Redraw();
        }

        public void ScrollDown(bool left, bool right)
        {
            if (left)
            {
                // Maximum - LargeChange + 1 is the highest value a user can reach by scrolling,
                // which scrolls to the bottom. With Maximum 1000 and LargeChange 300 this is 701.
                // Each assignment is repeated for the same reason as in the scroll handlers.
                _leftPanel.VerticalScroll.Value = _leftPanel.VerticalScroll.Maximum - _leftPanel.VerticalScroll.LargeChange + 1;
                _leftPanel.VerticalScroll.Value = _leftPanel.VerticalScroll.Maximum - _leftPanel.VerticalScroll.LargeChange + 1; 
            }

            if (right)
            {
                _rightPanel.VerticalScroll.Value = _rightPanel.VerticalScroll.Maximum - _rightPanel.VerticalScroll.LargeChange + 1;
                _rightPanel.VerticalScroll.Value = _rightPanel.VerticalScroll.Maximum - _rightPanel.VerticalScroll.LargeChange + 1; 
            }

            // Both remembered positions are refreshed, even for a side that was not scrolled, so
            // the next Resize restores these values.
            lastScrollPosLeft = _leftPanel.VerticalScroll.Value;
            lastScrollPosRight = _rightPanel.VerticalScroll.Value;
        }
    }
}
