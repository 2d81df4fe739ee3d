/*
 * Shows a picture file on a ribbon as an element that can be moved, zoomed and rotated.
 * RibbonElementGraphic reads the file's bytes into a buffer. InitElement decodes those bytes into
 * an Image and sizes the element from the ribbon width and the zoom factor. DrawElement paints
 * that image into the element's box and then disposes it, so each layout pass decodes it again
 * from the buffer. When the file is missing or is not a picture, the element keeps a fixed 50-high
 * placeholder, and on screen, but not in print, red text names the file. Every edit command first
 * records an undo step and marks the ribbon dirty, then changes one value and redraws.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace GreenRibbon2.BusinessLogic
{
	[Serializable()]
	public class RibbonElementGraphic : RibbonElement
	{
		private string				_fileName;
		/// <summary>
		/// Share of the ribbon width the picture spans, so 0.5 is half the width; the height
		/// follows the picture's aspect ratio.
		/// </summary>
		private float				_zoomFactor = 0.5f;
		private RotateFlipType		_rotateFlip;

		/// <summary>
		/// Raw bytes of FileName. Null means nothing has been read yet, the file does not exist, or
		/// the bytes failed to decode.
		/// </summary>
		private byte[]				_imageBuffer = null;
		/// <summary>
		/// Decoded from _imageBuffer in InitElement and disposed at the end of each DrawElement, so
		/// it only lives between a layout pass and the draw that follows it.
		/// </summary>
		private Image				_img = null;
		private RectangleF			_drawRect;

		public string FileName
		{
			get
			{
				return _fileName;
			}
			set
			{
				// Surrounding whitespace is trimmed so that dropped or typed paths still match on
				// disk. Null stays null, which File.Exists treats as a missing file.
				if (value != null)
				{
					_fileName = value.Trim();
				}
				else
					_fileName = value;
			}
		}

		public float ZoomFactor
		{
			get
			{
				return _zoomFactor;
			}
			set
			{
				_zoomFactor = value;
			}
		}

		public RotateFlipType RotateFlip
		{
			get
			{
				return _rotateFlip;
			}
			set
			{
				_rotateFlip = value;
			}
		}

		public RibbonElementGraphic(Ribbon containingRibbon)
		{
			this.MyRibbon = containingRibbon;
			
			this.TextAlignment = StringAlignment.Center;

			// On a vertical ribbon design the picture starts turned 270 degrees, otherwise
			// upright.
			if (this.MyRibbon.Design.IsVertical)
			{
				this.Rotation = 270;
			}
			else
			{
				this.Rotation = 0;
			}
		}

		public override void Refresh()
		{
			// Only flags the ribbon for repainting; the picture is not read from disk again here.
			this.MyRibbon.IsDirty = true; 
		}

		private void LoadPicture()
		{
			// The old bytes are dropped first, so a file that has since disappeared leaves the
			// buffer null instead of showing stale content.
			if (_imageBuffer != null)
			{
				_imageBuffer = null;
			}
			
			if (File.Exists(this.FileName))
			{
				_imageBuffer = File.ReadAllBytes(this.FileName);
				// The element's Name becomes the bare file name without its directory.
				this.Name = Path.GetFileName(this.FileName);
			}
		}

		protected override SizeF InitElement(Graphics g)
		{
			// Reads from disk only when no bytes are held, so repeated layout passes reuse the
			// buffer.
			if (_imageBuffer == null)
			{
				this.LoadPicture();
			}
			
			if (_imageBuffer != null)
			{
				if (_img == null)
				{
					try
					{
						_img = Image.FromStream(new MemoryStream(_imageBuffer));
					}
					catch (ArgumentException)
					{
						// A file that is no picture is shown like a missing one.
						_imageBuffer = null;
						// Clearing the buffer makes the next pass read the file again and lets
						// DrawElement show the not-available message.
						return new SizeF(Width,50);
					}
				}

				_drawRect = this.CalculateDrawRect(_img.Size);
				return new SizeF(_drawRect.Width, _drawRect.Height);
			}
			else
			{
				// The 50-unit placeholder height leaves room for the two lines of the message.
				return new SizeF(Width,50);
			}
		}

		protected override void DrawElement(Graphics g)
		{
			// In a shadow-only pass the picture draws nothing.
			if  (this.MyRibbon.TextShadowPrintMode == TextboxShadowPrintMode.SHADOWONLY)
			{
				return;
			}

			RectangleF r = new RectangleF(base.MyBox.Location,base.MyBox.Size);
			
			if (_imageBuffer != null && _img != null)
			{
				// Shrinks the box by 10% of its size on every side, so the picture fills the
				// middle 80%; for example, a 100×50 box at (0,0) draws at (10,5) with size 80×40.
				r.Inflate(-r.Width * 0.1f, -r.Height * 0.1f);

				ImageAttributes ia = new ImageAttributes();
				
				g.DrawImage(
					_img,
					new Rectangle((int)r.Left, (int)r.Top, (int)r.Width, (int)r.Height),
					0,0,_img.Width,_img.Height,
					GraphicsUnit.Pixel,					
					ia
					);
				ia.Dispose();

				// Disposed right after drawing, which is why InitElement decodes it again before
				// the next draw.
				_img.Dispose();
				_img = null;
			}
			else
			{
				// The placeholder message is drawn only on screen, so a printout leaves the space
				// blank.
				if (!this.MyRibbon.IsPrinting)
				{
					// The message is drawn untransformed so it reads level; the element keeps its
					// rotation and zoom for when the picture is back.
					g.ResetTransform();

					g.DrawString(
						StringRes.RibbonElemGraphic_File + " '"+ System.IO.Path.GetFileName(FileName) + "'",
						Control.DefaultFont,
						Brushes.Red,
						r.Left,
						r.Top+5
						);

					g.DrawString(
						StringRes.RibbonElemGraphic_NotAvailable + ".",
						Control.DefaultFont,
						Brushes.Red,
						r.Left,
						r.Top+Control.DefaultFont.Height+5
						);
				}
			}
		}

		/// <summary>
		/// Height = imageHeight × mmWidth × ScreenRatio × zoom / imageWidth, and the width then
		/// works out to mmWidth × ScreenRatio × zoom. Example: a 400×200 image, mmWidth 50,
		/// ScreenRatio 4 and zoom 0.5 gives a width of 100 and a height of 50.
		/// </summary>
		private RectangleF CalculateDrawRect(Size s)
		{
			RectangleF r = new RectangleF();
			r.X = this.Left;
			r.Y = Top;
			r.Height = s.Height * (float)MyRibbon.Design.mmWidth * MyRibbon.ScreenRatio * _zoomFactor / s.Width;
			r.Width = s.Width * r.Height / s.Height;

			return r;
		}

		/// <summary>
		/// Hooks keys, drag-and-drop and the context toolbar; until this runs, files cannot be
		/// dropped on the element.
		/// </summary>
		public override void InitControl()
		{
			this.KeyDown += new KeyEventHandler(RibbonElementGraphic_KeyDown);
			this.DragDrop += new DragEventHandler(RibbonElementGraphic_DragDrop);
			this.DragEnter += new DragEventHandler(RibbonElementGraphic_DragEnter);
			this.AllowDrop = true;
			this.CreateContextToolbar();
		}

		private void CreateContextToolbar()
		{
			// Each button shows only its icon, and its resource string serves as the tooltip text.
			ToolStripButton DeleteToolStripButton = new ToolStripButton(StringRes.Toolbar_DeleteGraphic,ImageResources.cross,new EventHandler(this.RibbonElementGraphic_DeleteClick));
			DeleteToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(DeleteToolStripButton);

			ToolStripButton PinToolStripButton = new ToolStripButton(StringRes.Toolbar_PinGraphic,ImageResources.pin,new EventHandler(this.RibbonElementGraphic_PinClick));
			PinToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(PinToolStripButton);

			this.ContextToolbar.AddItem(new ToolStripSeparator());

			ToolStripButton AlignLeftToolStripButton = new ToolStripButton(StringRes.ToolBar_ElementToLeft,ImageResources.to_left,new EventHandler(this.RibbonElementGraphic_ToLeftClick));
			AlignLeftToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(AlignLeftToolStripButton);

			ToolStripButton AlignCenterToolStripButton = new ToolStripButton(StringRes.Toolbar_CenterAlign,ImageResources.to_center,new EventHandler(this.RibbonElementGraphic_GraphicCenterClick));
			AlignCenterToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(AlignCenterToolStripButton);

			ToolStripButton AlignRightToolStripButton = new ToolStripButton(StringRes.Toolbar_ElementToRight,ImageResources.to_right,new EventHandler(this.RibbonElementGraphic_ToRightClick));
			AlignRightToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(AlignRightToolStripButton);

			this.ContextToolbar.AddItem(new ToolStripSeparator());

			ToolStripButton Shrink10ToolStripButton = new ToolStripButton(StringRes.Toolbar_ShrinkGraphic,ImageResources.zoom_out,new EventHandler(this.RibbonElementGraphic_Shrink10Click));
			Shrink10ToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(Shrink10ToolStripButton);

			ToolStripButton Grow10ToolStripButton = new ToolStripButton(StringRes.Toolbar_GrowGraphic,ImageResources.zoom_in,new EventHandler(this.RibbonElementGraphic_Grow10Click));
			Grow10ToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(Grow10ToolStripButton);

			this.ContextToolbar.AddItem(new ToolStripSeparator());

			ToolStripButton RotateLeftToolStripButton  = new ToolStripButton(StringRes.Toolbar_RotateLeftGraphic,ImageResources.arrow_rotate_anticlockwise,new EventHandler(this.RibbonElementGraphic_RotateLeftClick));
			RotateLeftToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(RotateLeftToolStripButton);
			
			ToolStripButton RotateRightToolStripButton  = new ToolStripButton(StringRes.Toolbar_RotateRightGraphic,ImageResources.arrow_rotate_clockwise,new EventHandler(this.RibbonElementGraphic_RotateRightClick));
			RotateRightToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.ContextToolbar.AddItem(RotateRightToolStripButton);
		}

		private void RibbonElementGraphic_KeyDown(object sender, KeyEventArgs e)
		{
			// Add, Subtract, Multiply and Divide are the numeric keypad keys; they grow, shrink
			// and rotate the picture right and left.
			switch (e.KeyCode)
			{
				case Keys.Delete:
					this.RibbonElementGraphic_DeleteClick(this,new EventArgs());
					break;
				case Keys.Add:
					this.RibbonElementGraphic_Grow10Click(this,new EventArgs());
					break;
				case Keys.Subtract:
					this.RibbonElementGraphic_Shrink10Click(this,new EventArgs());
					break;
				case Keys.Multiply:
					this.RibbonElementGraphic_RotateRightClick(this,new EventArgs());
					break;
				case Keys.Divide:
					this.RibbonElementGraphic_RotateLeftClick(this,new EventArgs());
					break;
			}
		}


		#region MenuEventHandler

		private void RibbonElementGraphic_DeleteClick(object sender, EventArgs e)
		{
			// The undo step is taken before removal, so the deleted element can be restored.
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			this.MyRibbon.Elements.Remove(this);
			// Clearing the file name and disposing the element come after it leaves the ribbon's
			// list, so the ribbon's Redraw no longer includes it.
			this.FileName = null;
			this.Dispose();
			this.MyRibbon.Redraw();
			this.MyRibbon.MyRibbonContainer.MyRibbonPanel.EnableRibbonButtons();
		}

		private void RibbonElementGraphic_PinClick(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			this.Pinned = !this.Pinned;
			this.Redraw();
		}

		private void RibbonElementGraphic_ToLeftClick(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			// Only Ctrl pressed alone gives the fine step of 1; Ctrl together with Shift or Alt
			// still moves by 5.
			if(Control.ModifierKeys == Keys.Control)
				mmHorizontalAlignment -= 1;
			else
				mmHorizontalAlignment -= 5;

			this.Redraw();
		}

		private void RibbonElementGraphic_GraphicCenterClick(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			this.mmHorizontalAlignment = 0;
			this.Redraw();
		}

		private void RibbonElementGraphic_ToRightClick(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			if(Control.ModifierKeys == Keys.Control)
				mmHorizontalAlignment += 1;
			else
				mmHorizontalAlignment += 5;

			this.Redraw();
		}

		private void RibbonElementGraphic_Shrink10Click(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			// Steps down only while the factor is above 0.11. From 0.2 a normal step gives about
			// 0.1 and then stops; with Ctrl, steps of 0.01 go on until it falls to 0.11 or below.
			if (_zoomFactor > 0.11)
				if(Control.ModifierKeys == Keys.Control)
					_zoomFactor -= 0.01f;
				else
					_zoomFactor -= 0.1f;

			this.Redraw();
		}

		private void RibbonElementGraphic_Grow10Click(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			// Grows only while the factor is below 5, so a 0.1 step can end slightly above 5
			// before it stops.
			if (_zoomFactor < 5f)
				if(Control.ModifierKeys == Keys.Control)
					_zoomFactor +=0.01f;
				else
					_zoomFactor +=0.1f;

	
			this.Redraw();
		}

		private void RibbonElementGraphic_RotateRightClick(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			// Turns by 15 degrees, or by 3 with only Ctrl held, then reads the file bytes again
			// before redrawing.
			if(Control.ModifierKeys == Keys.Control)
				this.Rotation += 3;
			else
				this.Rotation += 15;

			this.LoadPicture();
			this.Redraw();
		}

		private void RibbonElementGraphic_RotateLeftClick(object sender, EventArgs e)
		{
			_undoManager.Add();
			this.MyRibbon.IsDirty = true;

			if(Control.ModifierKeys == Keys.Control)
				this.Rotation -= 3;
			else
				this.Rotation -= 15;

			this.LoadPicture();
			this.Redraw();
		}

		#endregion

		#region Drag and Drop

		private void RibbonElementGraphic_DragEnter(object sender, DragEventArgs e)
		{
			// Only string data naming an existing file is accepted, and such a drop is shown as a
			// move. Other data types leave Effect unchanged.
			if(e.Data.GetDataPresent("System.String")) 
			{
				string s = (string)e.Data.GetData(typeof(System.String));
				if (System.IO.File.Exists(s))
				{
					e.Effect = DragDropEffects.Move;
				}
				else
				{
					e.Effect= DragDropEffects.None;
				}
			}
		}

		private void RibbonElementGraphic_DragDrop(object sender, DragEventArgs e)
		{
            // If data is text then we are dropping to this control
            if (e.Data.GetDataPresent("System.String"))
            {
                string s = (string) e.Data.GetData(typeof (System.String));

                // The same existence check runs again on drop, because the file may be gone
                // between entering and dropping.
                if (System.IO.File.Exists(s))
                {
                    _undoManager.Add();
                    this.MyRibbon.IsDirty = true;

                    // Sets the new path and reads its bytes right away; the image is decoded on
                    // the next layout pass.
                    FileName = s;
                    LoadPicture();
                    Redraw();
                }
            }
		}

		#endregion


	}
}
