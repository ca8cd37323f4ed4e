namespace Syncfusion.Windows.Forms.Tools
{
	using System.Windows.Forms;
	using System.Drawing;
	using System;
	using System.Globalization;
	using System.ComponentModel.Design;

	/// <summary>
	/// Represents a multiple column type symbol browser.
	/// </summary>
	public class SymbolAutoComplete : AutoCompleteAdv
	{
		#region private members

		/// <summary>
		/// headerFont and infoFont are only created in the GridFont and InfoFontSize setters. One
		/// of these must be assigned before the list draws.
		/// </summary>
		private Font gridFont = new Font(FontFamily.GenericSansSerif, 9.5f);
		private Image backgroundImage;

		private float infoFontSize;

		CultureInfo culture;

		private string langText;

		private SolidBrush fontBrush;
		private SolidBrush gridRowSelectionColor;

		private Color highlightColor;

		private int filteredLinesCount;

		private int filterAddedRang;

		bool needResize = true;

		Timer ResizeWaiter = new Timer();
		#endregion

		/// <summary>
		/// Represents the background image.
		/// </summary>
		public Image BackgroundImage
		{
			get{ return backgroundImage; }
			set{ backgroundImage = value; }
		}

		/// <summary>
		/// Represents the font used in the grid.
		/// </summary>
		public Font GridFont
		{
			get{ return gridFont; }
			set
			{
				gridFont = value;
				// The header font and info font are rebuilt from the new grid font. The info font
				// goes back to 9.5 pt, so any size set through InfoFontSize is lost and must be
				// set again afterwards.
				this.headerFont = new System.Drawing.Font(this.gridFont, FontStyle.Bold);
				this.infoFont = new System.Drawing.Font(this.gridFont.FontFamily, 9.5f, FontStyle.Bold, GraphicsUnit.Point);
			}
		}

		/// <summary>
		/// Represents the font size.
		/// </summary>
		public float InfoFontSize
		{
			get{ return infoFontSize; }
			set{ infoFontSize = value;
		// gridFont must be set before this, because its family is used for the new info font.
		this.infoFont = new System.Drawing.Font(this.gridFont.FontFamily, this.infoFontSize, FontStyle.Bold, GraphicsUnit.Point);}
		}

		/// <summary>
		/// Reprsents the Culture.
		/// </summary>
		public CultureInfo Culture
		{
			get{ return culture; }
			set{ culture = value; }
		}

		/// <summary>
		/// Represents the text in Different langauges.
		/// </summary>
		public string LangText
		{
			get{ return langText; }
			set{ langText = value; }
		}

		/// <summary>
		/// Represents the fontbrush.
		/// </summary>
		public SolidBrush FontBrush
		{
			get{ return fontBrush; }
			set{
				// The brush being replaced is disposed here, so the same brush instance must not
				// be in use anywhere else.
				if(fontBrush != null)
				{
					fontBrush.Dispose();
				}
				fontBrush = value;
			}
		}


		/// <summary>
		/// Represents rowselection color.
		/// </summary>
		public SolidBrush GridRowSelectionColor
		{
			get{ return gridRowSelectionColor; }
			set{ gridRowSelectionColor = value; }
		}

		/// <summary>
		/// Represents HighlightColor.
		/// </summary>
		public Color HighlightColor
		{
			get{ return highlightColor; }
			set{ highlightColor = value; }
		}


		/// <summary>
		/// Represents the filtered lines count.
		/// </summary>
		public int FilteredLinesCount
		{
			get{ return filteredLinesCount; }
			set{ filteredLinesCount = value; }
		}

		/// <summary>
		/// Represents the row filter added.
		/// </summary>
		public int FilterAddedRang
		{
			get{ return filterAddedRang; }
			set{ filterAddedRang = value; }
		}

		/// <summary>
		/// Represents wheter control should be resized or not.
		/// </summary>
		public bool NeedResize
		{
			get{ return needResize; }
			set{ needResize = value; }
		}
		Pen seperatorPen;



		/// <summary>
		/// Represents the Headerfont.
		/// </summary>
		Font headerFont;

		/// <summary>
		/// Represents the Fontused to write Info.
		/// </summary>
		Font infoFont;

		/// <summary>
		/// Represents the Seperator pen of headers.
		/// </summary>
		public Pen SeperatorPen
		{
			get{ return seperatorPen; }
			set{ seperatorPen = value; }
		}


		/// <summary>
		/// Initializes a new instance for <see cref="SymbolAutoComplete"/> class.
		/// </summary>
		public SymbolAutoComplete()
		{
			this.DropDownList.EventDrawSubItem += new ListViewAdv.SubItemDrawHandler(DropDownList_EventDrawSubItem);
			this.DropDownList.EventDrawItem += new ListViewAdv.ItemDrawHandler(DropDownList_EventDrawItem);
			this.DropDownList.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(DropDownList_DrawColumnHeader);
			this.DropDownList.SizeChanged += new EventHandler(DropDownList_SizeChanged);
			ResizeWaiter.Interval = 200;
			ResizeWaiter.Tick += new EventHandler(resizeWaiter_Tick);
			ResizeWaiter.Stop();
		}

		/// <summary>
		/// Each size change restarts the 200 ms timer, so a burst of resizes leads to one column
		/// layout after the last change.
		/// </summary>
		private void DropDownList_SizeChanged(object sender, EventArgs e)
		{
			ResizeWaiter.Stop();
			ResizeWaiter.Start();
		}

		private void resizeWaiter_Tick(object sender, EventArgs e)
		{
			if(this.NeedResize)
			{
				ListView ListViewTemp = this.DropDownList;
				float TempColWidth = 0;

				for(int i = 0; i <ListViewTemp.Columns.Count;i++)
				{
						TempColWidth += Convert.ToInt32(25);
				}
				for(int i = 0; i <ListViewTemp.Columns.Count;i++)
				{
					//set the widths of the current column by calculating
					//the percentage of total width.
					float Percentage = 25f / TempColWidth;
					// Every column gets 25 out of a total of 25 times the column count, so the
					// client width is split evenly. With 4 columns, each gets 0.25 of a 400 px
					// client area, which is 100 px. Any remainder from the int cast stays unused.
					ListViewTemp.Columns[i].Width = (int)(Percentage * ListViewTemp.ClientRectangle.Width);
				}
			}
			// A caller can set NeedResize to false to skip one pending layout. The tick then sets
			// it back to true, so later resizes spread the columns again.
			this.NeedResize = true;
			ResizeWaiter.Stop();
		}


		/// <summary>
		/// Event to draw the columns.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DropDownList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
		{
			Rectangle rect;
			SizeF tsize;
			// An unset Culture stands for the current culture. Right-to-left headers draw the text
			// against the right edge with a 10 px margin and no separator line.
			if(!(Culture ?? CultureInfo.CurrentCulture).TextInfo.IsRightToLeft)
			{
				rect = new Rectangle(e.Bounds.X, e.Bounds.Y + 5, e.Bounds.Width, e.Bounds.Height);
				e.Graphics.DrawString(e.Header.Text, this.headerFont, this.fontBrush, rect);

				// The separator runs from the header top down to the y-coordinate equal to the
				// header height. It is drawn at the header's left edge.
				e.Graphics.DrawLine(this.SeperatorPen, rect.X, rect.Y -5, rect.X, rect.Height);
			}
			else
			{
				tsize = e.Graphics.MeasureString(e.Header.Text, this.headerFont);
				Rectangle rect2;
				rect2 = new Rectangle(e.Bounds.X + (e.Bounds.Width- ((int)(tsize.Width) + 10)), e.Bounds.Y + 5, e.Bounds.Width, e.Bounds.Height);
				e.Graphics.DrawString(e.Header.Text, this.headerFont, this.fontBrush, rect2);
			}
		}

		private void DropDownList_EventDrawItem(object o, DrawListViewItemEventArgs e)
		{
			if (e.State != 0)
			{
				ListViewItem item = e.Item;
				if(item.Selected)
				{
					// The notice row is left unhighlighted when selected, unless it sits at index
					// 0. The fill is 2000 px wider than the list so the highlight covers the whole
					// row even when scrolled horizontally.
					if(e.ItemIndex != this.FilteredLinesCount - this.FilterAddedRang || e.ItemIndex == 0)
					{
						Rectangle Rect = new Rectangle(0, e.Bounds.Y, (this.DropDownList.Width + 2000), e.Bounds.Height);
						e.Graphics.FillRectangle(this.gridRowSelectionColor, Rect);
					}
				}
			}
		}

		int nowcol = 0;
		/// <summary>
		/// Represents the handler for Sub item drawing..
		/// </summary>
		/// <param name="o"></param>
		/// <param name="e"></param>
		private void DropDownList_EventDrawSubItem(object o, DrawListViewSubItemEventArgs e)
		{
			// This matches only the notice row at index FilteredLinesCount - FilterAddedRang. The
			// row must have empty text and FilterAddedRang must be at least 2. Its first cell
			// draws LangText widened by 200 px so the text runs past the column border.
			if(e.ItemState != 0 && e.ItemIndex == this.FilteredLinesCount - this.FilterAddedRang && this.FilterAddedRang > 1 && e.Item.Text == "")
			{
				// The notice row draws its subitems one after another. nowcol counts them so only
				// the first subitem draws the text. Any other subitem resets the counter to 0.
				if(nowcol == 0 || e.ColumnIndex == 0)
				{
					Rectangle rect;
					rect = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width + 200, e.Bounds.Height);
					TextRenderer.DrawText(e.Graphics, this.LangText, this.infoFont, rect, this.HighlightColor, TextFormatFlags.EndEllipsis);
				}
				nowcol++;
			}
			else
			{
				nowcol = 0;
			}
	
		}
	}

	/// <summary>
	/// Represents the Event agrs used in Retrive item count event.
	/// </summary>
	public class RetrieveFilteredItemCountEventArgs:EventArgs
	{
		private int itemCount;
		private string filter;

		/// <summary>
		/// Constructor of Retrive itemcount event Args.
		/// </summary>
		/// <param name="filterText"></param>
		public RetrieveFilteredItemCountEventArgs(string filterText)
		{
			// The filter text is fixed when the object is built. Handlers report the matching
			// count through ItemCount.
			this.filter = filterText;
		}

		/// <summary>
		/// Represents the Itemcount.
		/// </summary>
		public int ItemCount
		{
			get{ return itemCount; }
			set{ itemCount = value; }
		}

		/// <summary>
		/// Represents the filterstring.
		/// </summary>
		public string FilterText
		{
			get{ return filter; }
		}
	}


	/// <summary>
	/// Represents the Event agrs used in SelectedItem event.
	/// </summary>
	public class RetriveSelectedItemAndValueEventArgs:EventArgs
	{
		private string selectedValue;
		private object selectedItem;
		private int index;
		private string[] itemArray;
		private string[] selectedItemProperties;

		/// <summary>
		/// Constructor of RetriveSelectedItemAndValueEventArgs.
		/// </summary>
		/// <param name="selectedIndex"></param>
		public RetriveSelectedItemAndValueEventArgs(int selectedIndex)
		{
			this.index = selectedIndex;
		}

		/// <summary>
		/// Represents the Selected ITem.
		/// </summary>
		public string SelectedValue
		{
			get{ return selectedValue; }
			set{ selectedValue = value; }
		}

		/// <summary>
		/// Represents the array with properties.
		/// </summary>
		public string[] ItemArray
		{
			get{ return itemArray; }
			set{ itemArray = value; }
		}

		/// <summary>
		/// Represents the properties of selected item.
		/// </summary>
		public string[] SelectedItemProperties
		{
			get{ return selectedItemProperties; }
			set{ selectedItemProperties = value; }
		}

		/// <summary>
		/// Represents the SelectedItem.
		/// </summary>
		public object SelectedItem
		{
			get{ return selectedItem; }
			set{ selectedItem = value; }
		}

		/// <summary>
		/// Represents the index.
		/// </summary>
		public int SelectedIndex
		{
			get{ return index; }
		}

	}



}
