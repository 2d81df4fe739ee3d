/*
 * Underlies ribbon items that the user drags vertically, nudges with keys and selects to open a
 * context toolbar; subclasses give their content size through InitElement and paint it through
 * DrawElement. Draw measures the content and builds one transform from scale, rotation and
 * vertical shear. It uses that transform both to paint and to find the axis-aligned bounding box
 * that sets the control's height. A mouse press records an undo step, and mouse-up keeps it only
 * when the element moved. Position changes go through the hiding Top property, which clamps the
 * value, stores it in millimetres via the owning ribbon and hides the toolbar.
 */
namespace GreenRibbon2.BusinessLogic
{
    using GreenRibbon2.BusinessLogic.Controls;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public abstract class RibbonElement : UserControl
    {
        private float _scalex = 1f;
        private float _scaley = 1f;
        /// <summary>
        /// Press point in the element's own coordinates, used as the grab offset while dragging.
        /// </summary>
        private Point _clickMousePos;
        private int _mmPositionTop;
        /// <summary>
        /// Selection flag behind Selected and the hatched frame; after a click it follows toolbar
        /// visibility.
        /// </summary>
        private bool _activated;
        /// <summary>
        /// Marks a drag that moved the element; it keeps OnClick from opening the toolbar and makes
        /// OnMouseUp keep the undo step.
        /// </summary>
        private bool _wasMouseMove;
        private int _rotation;
        private RectangleF _myBox;
        private RectangleF _boundingBox;
        private SizeF _elementSize;
        private float _mmHorizontalAlignment;
        private float _verticalShearFactor;
        private bool _pinned;
        private ToolTip _toolTip;
        private bool _mouseInside;
        protected UndoManager _undoManager;

        /// <summary>
        /// InitControl runs last here but before any subclass constructor body, so it cannot rely
        /// on fields that body sets.
        /// </summary>
        protected RibbonElement()
        {
            base.Cursor = Cursors.Default;
            base.BackColor = Color.Transparent;
            base.DoubleBuffered = true;
            this.BorderStyle = BorderStyle.None;
            this.ContextToolbar = new ContextToolbarControl(this);
            this.SetStyle(ControlStyles.Selectable, true);
            this.ResizeRedraw = true;
            this._activated = false;
            this._wasMouseMove = false;
            this._undoManager = UndoManager.GetInstance();
            this._toolTip = new ToolTip();
            this.InitControl();
        }

        public abstract void InitControl();

        protected abstract SizeF InitElement(Graphics g);

        protected abstract void DrawElement(Graphics g);

        /// <summary>
        /// Moves this element to the end of the ribbon's element list and to the front of the
        /// z-order, then toggles the toolbar: a visible one is hidden, and a hidden one opens
        /// unless the press became a drag.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            Program.DbgWin.DebugObject = this;
            this.MyRibbon.Elements.SetToEnd(this);
            this.MyRibbon.SelectedElement = this;
            base.BringToFront();
            if (this.ContextToolbar.Visible)
            {
                this.ContextToolbar.Hide();
            }
            else if (!this._wasMouseMove)
            {
                this.ContextToolbar.Show();
            }
            this._activated = this.ContextToolbar.Visible;
            this.Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this._activated = false;
            this.ContextToolbar.Hide();
            base.OnLostFocus(e);
        }

        /// <summary>
        /// The undo step is recorded before any move, and focus is taken so arrow keys reach
        /// OnKeyDown.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            this._clickMousePos = e.Location;
            this._activated = true;
            this._undoManager.Add();
            if (this.CanSelect)
            {
                base.Select();
            }
        }

        /// <summary>
        /// Mouse-up is handled only while the toolbar is hidden, but the ribbon is always redrawn.
        /// When the click before it has just shown the toolbar, only the press's undo step goes.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (!this.ContextToolbar.Visible)
            {
                // With auto layout on, the ribbon rearranges its elements and a still selected
                // element gets its toolbar back.
                if (Config.Instance.AutoLayout != 0)
                {
                    this.MyRibbon.PerformAutoLayout(AutoLayoutMode.BOTTOM, 0);
                    if (this._activated)
                    {
                        this.ContextToolbar.Show();
                    }
                }
                // A press without a drag changed nothing, so its undo step is dropped.
                if (this._wasMouseMove)
                {
                    this.MyRibbon.IsDirty = true;
                    this._wasMouseMove = false;
                }
                else
                {
                    this._undoManager.RemoveLast();
                }
                this.Cursor = Cursors.Default;
                base.Capture = false;
                base.OnMouseUp(e);
            }
            else
            {
                this._undoManager.RemoveLast();
            }
            this.MyRibbon.Redraw();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Pinned elements stay put; others follow a left-button drag once the cursor is more
            // than 2 px above or below the grab point.
            if (!this.Pinned)
            {
                if (e.Y < 5)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Hand;
                }
                // Both points use the element's current position, so after each move puts the grab
                // point back under the cursor, the gap restarts from 0 and the element follows
                // step by step.
                Point mousePos = base.PointToScreen(e.Location);
                Point clickPos = base.PointToScreen(this._clickMousePos);
                if ((e.Button == MouseButtons.Left) && ((mousePos.Y > (clickPos.Y + 2)) || (mousePos.Y < (clickPos.Y - 2))))
                {
                    this.MoveElement(e);
                    base.Capture = true;
                }
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this._mouseInside = true;
            this.Redraw();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this._mouseInside = false;
            this.Redraw();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Keeps the grab point under the cursor: grabbed at y 12 with the cursor at parent y 300
        /// gives Top 288, which the Top setter may still clamp.
        /// </summary>
        private void MoveElement(MouseEventArgs e)
        {
            this.ContextToolbar.Hide();
            if (base.Parent != null)
            {
                this.Top = base.Parent.PointToClient(base.PointToScreen(e.Location)).Y - this._clickMousePos.Y;
                this._wasMouseMove = true;
            }
            this.MyRibbon.Redraw();
        }

        /// <summary>
        /// Ctrl moves 1 px and Alt 5 px per press, with Alt winning when both are held; other keys
        /// move nothing. The toolbar closes unless Ctrl is held, though any move closes it through
        /// Top, and clearing _wasMouseMove lets the next click open it again.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            int step;
            if (!e.Control)
            {
                this.ContextToolbar.Hide();
            }
            this._wasMouseMove = false;
            if (e.Alt || e.Control)
            {
                step = 5;
                if (e.Control)
                {
                    step = 1;
                }
                if (e.Alt)
                {
                    step = 5;
                }
                if (e.KeyCode == Keys.Up)
                {
                    this.Top -= step;
                }
                if (e.KeyCode == Keys.Down)
                {
                    this.Top += step;
                }
            }
            if (!e.SuppressKeyPress)
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Ctrl/Alt+Up/Down must reach OnKeyDown; Mono would take them as dialog (focus) keys.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return ((key == Keys.Up || key == Keys.Down) && (keyData & (Keys.Control | Keys.Alt)) != 0) || base.IsInputKey(keyData);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The null check covers size changes raised before the constructor assigns
            // ContextToolbar.
            if ((this.ContextToolbar != null) && this.ContextToolbar.Visible)
            {
                this.ContextToolbar.SetPosition();
            }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.Redraw();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        /// <summary>
        /// Invalidates the ribbon rather than this control, since Draw places the element by its
        /// Left and Top, which are in its parent's coordinates.
        /// </summary>
        public void Redraw()
        {
            this.MyRibbon.SuspendLayout();
            this.MyRibbon.Invalidate();
            this.MyRibbon.ResumeLayout();
        }

        public virtual void Draw(Graphics g)
        {
            Brush brush;
            this._elementSize = this.InitElement(g);
            // Centres the content in the control's width, plus the alignment offset scaled by
            // ScreenRatio: Left 16, Width 200, content 100 wide and offset 0 give 16 + 100 - 50 =
            // 66.
            float left = (this.Left + (this.mmHorizontalAlignment * this.MyRibbon.ScreenRatio)) + (this.Width / 2) - (this._elementSize.Width / 2f);
            this._myBox = new RectangleF(left, this.Top, this._elementSize.Width, this._elementSize.Height);
            // The bounding box is moved so its top is at Top, and the unrotated box is moved down
            // by half the height difference so it stays centred; a 100x20 box turned 90 degrees
            // gets a bounding box about 100 high and moves down 40.
            this._boundingBox = this.GetBoundingBox(this._myBox);
            this._boundingBox.Offset(new PointF(0f, this.Top - this._boundingBox.Top));
            this._myBox.Offset(new PointF(0f, (this._boundingBox.Height - this._myBox.Height) / 2f));
            if (this._mouseInside)
            {
                brush = new SolidBrush(Color.FromArgb(75, 190, 190, 200));
                g.FillRectangle(brush, this.Bounds);
                brush.Dispose();
            }
            if (Config.Instance.Debug)
            {
                g.DrawRectangle(Pens.Red, this._myBox.Left, this._myBox.Top, this._myBox.Width, this._myBox.Height);
                g.DrawRectangle(Pens.Green, this.BoundingBox.Left, this.BoundingBox.Top, this.BoundingBox.Width, this.BoundingBox.Height);
            }
            // The container limits the transform to DrawElement and the debug frame, so the
            // selection frame and pin are drawn untransformed.
            GraphicsContainer container = g.BeginContainer();
            using (Matrix transform = this.Transform())
                g.Transform = transform;
            this.DrawElement(g);
            if (Config.Instance.Debug)
            {
                g.DrawRectangle(Pens.YellowGreen, this._myBox.Left, this._myBox.Top, this._myBox.Width, this._myBox.Height);
            }
            g.EndContainer(container);
            this.DrawSelectionFrame(g);
            // The control's height follows the transformed content, so rotation or shear resizes
            // it.
            this.Height = (int) this.BoundingBox.Height;
            // No pin is drawn while printing, in the designer, or when the control is 3 px or
            // smaller either way.
            if ((!this.MyRibbon.IsPrinting && !base.DesignMode) && (this.Pinned && (this.Width > 3)) && (this.Height > 3))
            {
                g.DrawImage(ImageResources.pin_small, this.Left, this._myBox.Top);
            }
        }

        /// <summary>
        /// Moves the box centre to the origin, scales, rotates, shears vertically, then moves back.
        /// offsetX/offsetY correct for the scale so the box top-left stays in place when the scale
        /// changes.
        /// </summary>
        private Matrix Transform()
        {
            float offsetX = this._myBox.Left - (this._myBox.Left * this._scalex);
            float offsetY = this._myBox.Top - (this._myBox.Top * this._scaley);
            Matrix matrix = new Matrix();
            matrix.Translate(this._myBox.Width / -2f, this._myBox.Height / -2f, MatrixOrder.Append);
            matrix.Scale(this._scalex, this._scaley, MatrixOrder.Append);
            matrix.RotateAt(this._rotation, new PointF(this._myBox.Left - offsetX, this._myBox.Top - offsetY), MatrixOrder.Append);
            matrix.Shear(0f, this.VerticalShearFactor, MatrixOrder.Append);
            matrix.Translate((this._myBox.Width / 2f) + offsetX, (this._myBox.Height / 2f) + offsetY, MatrixOrder.Append);
            return matrix;
        }

        /// <summary>
        /// Transforms the four corners with the matrix used for drawing and returns the
        /// axis-aligned bounds; the type bytes mark one start point and three line points.
        /// </summary>
        private RectangleF GetBoundingBox(RectangleF rect)
        {
            PointF[] points = new PointF[] {
                new PointF(rect.Left, rect.Top),
                new PointF(rect.Right, rect.Top),
                new PointF(rect.Right, rect.Bottom),
                new PointF(rect.Left, rect.Bottom)
             };
            byte[] types = new byte[] { 0, 1, 1, 1 };
            using (GraphicsPath path = new GraphicsPath(points, types))
            using (Matrix transform = this.Transform())
            {
                path.Transform(transform);
                return path.GetBounds();
            }
        }

        /// <summary>
        /// Only an exact zero becomes 0.05, so the content and bounding box never collapse;
        /// negative scales pass through.
        /// </summary>
        private float SafeScaleValue(float value)
        {
            if (value == 0f)
            {
                value = 0.05f;
            }
            return value;
        }

        private void DrawSelectionFrame(Graphics g)
        {
            if (!this.MyRibbon.IsPrinting)
            {
                Pen pen;
                // Selected elements get a 3 px black-and-white hatched frame over the control's
                // width and the bounding box height; otherwise the pen is transparent and leaves
                // no visible mark.
                if (this._activated)
                {
                    using (HatchBrush hatch = new HatchBrush(HatchStyle.Percent50, Color.Black, Color.White))
                        pen = new Pen(hatch, 3f);
                }
                else
                {
                    pen = new Pen(Color.Transparent, 3f);
                }
                g.DrawRectangle(pen, this.Left, this.BoundingBox.Top, this.Width, this.BoundingBox.Height);
                pen.Dispose();
                pen = null;
            }
        }

        public ContextToolbarControl ContextToolbar { get; private set; }

        public Ribbon MyRibbon { get; set; }

        public bool Pinned
        {
            get
            {
                return this._pinned;
            }
            // Pinning shows a hint tooltip and stops mouse dragging in OnMouseMove; key moves
            // still work.
            set
            {
                this._pinned = value;
                if (this._pinned)
                {
                    this._toolTip.SetToolTip(this, StringRes.RibbonElement_PinnedHint);
                }
                else
                {
                    this._toolTip.SetToolTip(this, string.Empty);
                }
            }
        }

        public StringAlignment TextAlignment { get; set; }

        public float ScaleX
        {
            get
            {
                return this._scalex;
            }
            set
            {
                this._scalex = this.SafeScaleValue(value);
            }
        }

        public float mmHorizontalAlignment
        {
            get
            {
                return this._mmHorizontalAlignment;
            }
            set
            {
                this._mmHorizontalAlignment = value;
            }
        }

        public float ScaleY
        {
            get
            {
                return this._scaley;
            }
            set
            {
                this._scaley = this.SafeScaleValue(value);
            }
        }

        public float VerticalShearFactor
        {
            get
            {
                return this._verticalShearFactor;
            }
            set
            {
                // Rounds to one decimal, with midpoints to even: 0.26 gives 0.3 and 0.25 gives
                // 0.2.
                this._verticalShearFactor = (float) Math.Round(value, 1);
            }
        }

        public RectangleF BoundingBox
        {
            get
            {
                return this._boundingBox;
            }
        }

        public RectangleF MyBox
        {
            get
            {
                return this._myBox;
            }
        }

        public PointF Center
        {
            get
            {
                return new PointF(this.MyBox.Left + (this.MyBox.Width / 2f), this.MyBox.Top + (this.MyBox.Height / 2f));
            }
        }

        public SizeF ElementSize
        {
            get
            {
                return this._elementSize;
            }
        }

        public bool Selected
        {
            get
            {
                return this._activated;
            }
        }

        public new int Top
        {
            get
            {
                return base.Top;
            }
            // Clamps so at least 20 px of the control stays below the parent's top: with Height
            // 100 the smallest Top is -80. Every change closes the toolbar and, when MyRibbon is
            // set, updates mmPositionTop. Being a new member rather than an override, it runs only
            // for calls through a RibbonElement reference.
            set
            {
                if (value < -base.Height + 20)
                {
                    value = -base.Height + 20;
                }
                base.Top = value;
                if (this.MyRibbon != null)
                {
                    this.mmPositionTop = this.MyRibbon.ConvertScreen2Mm(value);
                }
                this.ContextToolbar.Visible = false;
            }
        }

        public int mmPositionTop
        {
            get
            {
                return this._mmPositionTop;
            }
            set
            {
                this._mmPositionTop = value;
            }
        }

        /// <summary>
        /// Degrees, as Matrix.RotateAt takes them in Transform.
        /// </summary>
        public int Rotation
        {
            get
            {
                return this._rotation;
            }
            set
            {
                this._rotation = value;
            }
        }
    }
}
