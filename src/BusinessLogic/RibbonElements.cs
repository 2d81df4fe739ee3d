/*
 * Holds a ribbon's elements in one ordered list, plus typed sublists for text and graphic
 * elements. Add, Remove and Clear keep the sublists in step and refresh the panel's ribbon
 * buttons. The main list's order is the drawing order, and SetToEnd moves an element last. Each
 * AutoLayout method rebuilds a list of the unpinned elements, sorts it by mmPositionTop, and
 * stacks the elements with the configured margin against the top border, the ribbon's middle or
 * the bottom border. The text-formatting methods change only text elements that are unpinned and
 * have non-empty text; GetMaxMmFontSize skips only the text check.
 */
using System;
using System.Collections.Generic;

namespace GreenRibbon2.BusinessLogic
{
	[Serializable()]
	public class RibbonElements : IEnumerable<RibbonElement>
	{
		private Ribbon						_myRibbon;
		private List<RibbonElement>			_ribbonElements;
		private List<RibbonElementText>		_ribbonTextElements;
		private List<RibbonElementGraphic>	_ribbonGraphicElements;
		/// <summary>
		/// Null until BuildListWOPinned first runs, and rebuilt by each AutoLayout call.
		/// </summary>
		private List<RibbonElement>			_ribbonElementsWOPinned;
		/// <summary>
		/// Each AutoLayout method overwrites this with the configured margin, so a value set
		/// through Margin lasts only until the next layout.
		/// </summary>
		private int							_margin;


		public int Margin
		{
			get
			{
				return _margin;
			}
			set
			{
				_margin = value;
			}
		}

		public RibbonElements(Ribbon myRibbon)
		{
			this._myRibbon = myRibbon;
			_ribbonElements = new List<RibbonElement>();
			_ribbonTextElements = new List<RibbonElementText>();
			_ribbonGraphicElements = new List<RibbonElementGraphic>();
		}

		public int Count
		{
			get
			{
				return _ribbonElements.Count;
			}
		}

		public RibbonElement this[int index]
		{
			get
			{
				return _ribbonElements[index];
			}
		}

		public int TopmostTopMm
		{
			get
			{
				// An empty collection gives 0. Otherwise the search starts at the design height,
				// which is returned if no element sits higher.
				if (_ribbonElements.Count == 0)
					return 0;

				int i = this._myRibbon.Design.mmHeight;

				foreach(RibbonElement r in _ribbonElements)
				{
					if (r.mmPositionTop < i)
					{
						i = r.mmPositionTop;
					}
				}
				return i;
			}
		}

		public void AutoLayoutTop()
		{
			BuildListWOPinned();
			
			if (_ribbonElementsWOPinned.Count > 0)
			{
				this._margin = Config.Instance.AutoLayoutMargin;

				SortByPositionWOPinned();
				RibbonElement currentElement = _ribbonElementsWOPinned[0];
				// The first element sits on the top border, converted from mm to screen units.
				// Each later one goes below the previous by that element's height plus the margin;
				// for example, top 10, heights 20 and 30, and margin 5 give tops of 10, 35 and 70.
				currentElement.Top = currentElement.MyRibbon.ConvertMm2Screen(currentElement.MyRibbon.Design.mmBorderTop);
			
				for (int i = 1; i < this._ribbonElementsWOPinned.Count; i++)
				{
					_ribbonElementsWOPinned[i].Top = 
						_ribbonElementsWOPinned[i-1].Top 
						+ _ribbonElementsWOPinned[i-1].Height
						+ _margin;
				}
			}
		}

		public void AutoLayoutMiddleRibbon()
		{
			BuildListWOPinned();

			if (_ribbonElementsWOPinned.Count > 0)
			{
				this._margin = Config.Instance.AutoLayoutMargin;
				SortByPositionWOPinned();

				int LayoutHeight = 0;

				foreach (RibbonElement currentElement in _ribbonElementsWOPinned)
				{
					// The sum includes a margin after the last element too, and halves use integer
					// division. Example: ribbon height 200, heights 20 and 30, margin 5 give a sum
					// of 60, then tops of 100−30=70 and 95.
					LayoutHeight = LayoutHeight+currentElement.Height+_margin;
				}
				RibbonElement firstElement = _ribbonElementsWOPinned[0];
				firstElement.Top = firstElement.MyRibbon.Height/2-LayoutHeight/2;

				for (int i = 1; i < this._ribbonElementsWOPinned.Count; i++)
				{
					_ribbonElementsWOPinned[i].Top = 
						_ribbonElementsWOPinned[i-1].Top 
						+ _ribbonElementsWOPinned[i-1].Height
						+ _margin;
				}
			}
		}

		public void AutoLayoutMiddleElements(int offsetTop)
		{
			BuildListWOPinned();
			
			if (_ribbonElementsWOPinned.Count > 0)
			{
				this._margin = Config.Instance.AutoLayoutMargin;
				SortByPositionWOPinned();

				int count = _ribbonElementsWOPinned.Count;

				// Placement runs upward from the last element, which ends offsetTop above the
				// bottom border. Example: height 200, border 10, last height 30, offset 0 give a
				// top of 160; an element above it with height 20 and margin 5 gets 135.
				RibbonElement currentElement = _ribbonElementsWOPinned[count-1];
				currentElement.Top = 
					currentElement.MyRibbon.Height
					- currentElement.MyRibbon.ConvertMm2Screen(currentElement.MyRibbon.Design.mmBorderBottom)
					- currentElement.Height
					- offsetTop;

				for (int i = count-2; i >= 0; i--)
				{
					_ribbonElementsWOPinned[i].Top = 
						_ribbonElementsWOPinned[i+1].Top 
						- _ribbonElementsWOPinned[i].Height
						- _margin;
				}
			}
		}

		public void AutoLayoutBottom()
		{
			BuildListWOPinned();
			
			if (_ribbonElementsWOPinned.Count > 0)
			{
				this._margin = Config.Instance.AutoLayoutMargin;
				SortByPositionWOPinned();

				int count = _ribbonElementsWOPinned.Count;

				RibbonElement currentElement = _ribbonElementsWOPinned[count-1];
				currentElement.Top = 
					currentElement.MyRibbon.Height
					- currentElement.MyRibbon.ConvertMm2Screen(currentElement.MyRibbon.Design.mmBorderBottom)
					- currentElement.Height;

				for (int i = count-2; i >= 0; i--)
				{
					_ribbonElementsWOPinned[i].Top = 
						_ribbonElementsWOPinned[i+1].Top 
						- _ribbonElementsWOPinned[i].Height
						- _margin;
				}
			}
		}

		public void MoveAll(float mmTopOffset)
		{
			foreach (RibbonElement curElement in _ribbonElements)
			{
				// Pinned elements move as well. The offset is rounded to whole mm before
				// conversion, and Convert.ToInt32 rounds halves to even, so 2.5 becomes 2.
				curElement.Top = curElement.Top + curElement.MyRibbon.ConvertMm2Screen(Convert.ToInt32(mmTopOffset));
			}
		}

		public void Add(RibbonElement element)
		{
			// Duplicates are not checked, and Remove takes out only the first occurrence.
			_ribbonElements.Add(element);
			if (element is RibbonElementText)
				_ribbonTextElements.Add((RibbonElementText)element);
			if (element is RibbonElementGraphic)
				_ribbonGraphicElements.Add((RibbonElementGraphic)element);

			_myRibbon.MyRibbonContainer.MyRibbonPanel.EnableRibbonButtons();
		}

		public void Remove(RibbonElement element)
		{
			_ribbonElements.Remove(element);
			if (element is RibbonElementText)
				_ribbonTextElements.Remove((RibbonElementText)element);
			if (element is RibbonElementGraphic)
				_ribbonGraphicElements.Remove((RibbonElementGraphic)element);

			_myRibbon.MyRibbonContainer.MyRibbonPanel.EnableRibbonButtons();
		}

		public void Clear()
		{
			_ribbonElements.Clear();
			_ribbonTextElements.Clear();
			_ribbonGraphicElements.Clear();

			_myRibbon.MyRibbonContainer.MyRibbonPanel.EnableRibbonButtons();
		}

		public void SetToEnd(RibbonElement elem) // such, dass dieses Element oben liegt
		{
			int i = _ribbonElements.IndexOf(elem);

			if (i >= 0)
			{
				_ribbonElements.Remove(elem);
				_ribbonElements.Add(elem);
			}

			// A text element becomes the panel's last selected text element even when it was not
			// in this collection.
			if (elem is RibbonElementText)
				_myRibbon.MyRibbonContainer.MyRibbonPanel.LastSelectedTextElement = (RibbonElementText) elem;
		}

		public void SortByPositionWOPinned()
		{
			// Requires a prior BuildListWOPinned call, since the constructor leaves the list null.
			// List.Sort is not stable, so elements with equal tops may swap.
			this._ribbonElementsWOPinned.Sort(new Comparison<RibbonElement>(SortByPosition));
		}
		
		public void FormatTextElements(RibbonElementText textElementTemplate)
		{
			// Nothing changes when the template itself is pinned. Otherwise the template's ten
			// font and shape settings are copied to every other unpinned text element that has
			// text.
			if (!textElementTemplate.Pinned)
			{
				foreach (RibbonElementText curElement in _ribbonTextElements)
				{
					if (curElement.Text.Length > 0)
					{
						if (!curElement.Pinned)
						{
							if (curElement != textElementTemplate)
							{
								curElement.FontName = textElementTemplate.FontName;
								curElement.TextColor = textElementTemplate.TextColor;
								curElement.ShadowColor = textElementTemplate.ShadowColor;
								curElement.mmFontSize = textElementTemplate.mmFontSize;
								curElement.Style = textElementTemplate.Style;
								curElement.HasShadow = textElementTemplate.HasShadow;
								curElement.Outlined = textElementTemplate.Outlined;
                                curElement.CompressionFactor = textElementTemplate.CompressionFactor;
								curElement.VerticalShearFactor = textElementTemplate.VerticalShearFactor;
								curElement.LineSpacingFactor = textElementTemplate.LineSpacingFactor;
							}
						}
					}
				}
			}
		}

		public void SetFontSizeAllTextElements(int mmFontSize)
		{
			foreach(RibbonElementText curElement in _ribbonTextElements)
			{
				if (curElement.Text.Length > 0)
				{
					if (!curElement.Pinned)
					{
						curElement.mmFontSize = mmFontSize;
					}
				}
			}
		}

		public void CompressAllTextelements(float compressionFactor)
		{
			foreach(RibbonElementText curElement in _ribbonTextElements)
			{
				if (curElement.Text.Length > 0)
				{
					if (!curElement.Pinned)
					{
		                curElement.CompressionFactor = compressionFactor;
					}
				}
			}
		}

		public float GetMinTextCompressionFactor()
		{
			// Starts at no compression (1); the smallest optimal factor of the elements wins, and
			// that is never below the lowest the config allows (1 - FontStretchFactor / 100).
			float ret = 1.0F;
			foreach(RibbonElementText curElement in _ribbonTextElements)
			{
				if (curElement.Text.Length > 0)
				{
					if (!curElement.Pinned)
					{
						curElement.CalculateOptimalCompressFactor(curElement.Text);
						if (curElement.CompressionFactor < ret)
							ret = curElement.CompressionFactor;
					}
				}
			}
			return ret;
		}
        
        public void SetCompressionFactor(float compressionFactor)
        {
            foreach(RibbonElementText curElement in _ribbonTextElements)
            {
                if (curElement.Text.Length > 0)
                {
                    if (!curElement.Pinned)
                    {
                        curElement.CompressionFactor = compressionFactor;
                    }
                }
            }
        }

		public int GetMaxMmFontSize()
		{
			int ret = 0;
			foreach(RibbonElementText curElement in _ribbonTextElements)
			{
                // Unlike the other text methods, this also counts elements with empty text. A
                // result of 0 or less, such as when every text element is pinned, falls back to
                // the configured default size.
                if (ret < curElement.mmFontSize && !curElement.Pinned)
                    ret = curElement.mmFontSize;
			}

			return ret <= 0 ? Config.Instance.DefaultFontSize : ret;
		}

		#region Helper
		private int SortByPosition(RibbonElement a, RibbonElement b)
		{
			// Orders by mmPositionTop ascending, so the highest element comes first.
			if (a.mmPositionTop == b.mmPositionTop)
				return 0;
			if (a.mmPositionTop > b.mmPositionTop)
				return 1;

			return -1;
		}

		#endregion

		private void BuildListWOPinned()
		{
			// A fresh list on each call that refers to the same element objects, so layout moves
			// the real elements.
			this._ribbonElementsWOPinned = new List<RibbonElement>();
			foreach (RibbonElement curElement in _ribbonElements)
			{
				if (!curElement.Pinned)
				{
					_ribbonElementsWOPinned.Add(curElement);
				}
			}
		}

		#region IEnumerable implementation

        public IEnumerator<RibbonElement> GetEnumerator()
        {
            // Enumerates in drawing order.
            return _ribbonElements.GetEnumerator();
        }
        
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _ribbonElements.GetEnumerator();
        }
        #endregion
    }
}
