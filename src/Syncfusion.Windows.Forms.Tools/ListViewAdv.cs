/*
 * Provides an owner-drawn ListView that serves as the suggestion list of an AutoCompleteAdv. It
 * can mirror its layout, selects the item under the mouse, sizes itself to whole rows within a
 * maximum height, and spreads spare width across its columns. It talks to the native list view
 * through messages for item state, selection, positions, spacing and the header window. When the
 * owner is in MultiSuggestExtended mode, OnDrawSubItem draws the part of each subitem that matches
 * the typed text in bold, in either left-to-right or right-to-left order. Item and subitem drawing
 * is also forwarded through EventDrawItem and EventDrawSubItem.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;

using System.Runtime.InteropServices;
using Syncfusion.Runtime.InteropServices;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the Windows list view control.
	/// </summary>
	public class ListViewAdv : ListView
	{
        #region Variables
        /// <summary>
        /// The two extended-style bits do not overlap, so adding them with + gives the same value
        /// as OR: 0x00400000 + 0x00100000 = 0x00500000.
        /// </summary>
        private const int WS_EX_LAYOUTRTL = 0x00400000;
        private const int WS_EX_NOINHERITLAYOUT = 0x00100000;
        /// <summary>
        /// Returns the handle of the list view's header control, which is used both to mirror the
        /// header and to measure its height.
        /// </summary>
        private const int LVM_GETHEADER = 0x1000 + 31;
        /// <summary>
        /// Sent with LVIS_SELECTED as the mask, so the reply is nonzero only when the item's
        /// selected bit is set.
        /// </summary>
        private const int LVM_GETITEMSTATE = 0x1000 + 44;
        /// <summary>
        /// Intercepted in WndProc so the last column can be stretched before each paint.
        /// </summary>
        private const int WM_PAINT = 0x000F;

        private const int GWL_EXSTYLE=(-20);
        /// <summary>
        /// EventDrawItem is raised from OnDrawItem with a newly created object as sender, not this
        /// list, so handlers must use the event args to reach the item.
        /// </summary>
        public delegate void ItemDrawHandler(object o, DrawListViewItemEventArgs e);
		public event ItemDrawHandler EventDrawItem;
		
		/// <summary>
		/// EventDrawSubItem is raised at the end of OnDrawSubItem, also with a new object as
		/// sender. It is not raised when the bold-highlight path returns early.
		/// </summary>
		public delegate void SubItemDrawHandler(object o, DrawListViewSubItemEventArgs e);
		public event SubItemDrawHandler EventDrawSubItem;
		
		/// <summary>
		/// Supplies per-column widths and the autocomplete settings. When null, ResizeListColumns
		/// falls back to AutoComplete.MinColumnWidth and OnDrawSubItem skips highlighting.
		/// </summary>
		private AutoCompleteAdv listOwner;
		/// <summary>
		/// Captured by AdjustHeight from Parent; it is null when the parent is not a
		/// SizablePopupControlContainer.
		/// </summary>
		private SizablePopupControlContainer container;
		/// <summary>
		/// ResizeListColumns only ever sets this to true, while the right-to-left drawing path
		/// recomputes it from the parent and client widths.
		/// </summary>
		protected bool isVerticalScrollBarVisible = false;
		/// <summary>
		/// While this is -1, every WM_PAINT in Details view resets the last column to fill the
		/// remaining width; any other value turns that off.
		/// </summary>
		public int resizableColomn = -1;
        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the number of items to virtualize.
        /// </summary>
        /// <value>The number of items to virtualize.</value>
        public int ItemsCount
		{
			// Maps straight onto ListView.VirtualListSize, so it only sets the item count that
			// virtual mode reports.
			get{return base.VirtualListSize;}
			set{base.VirtualListSize = value;}
		}
		/// <summary>
		/// Gets or sets the AutoCompleteAdv associated with the ListView.
		/// </summary>
		public AutoCompleteAdv ListOwner
		{
			get
			{
				return listOwner;
			}
			set
			{
				listOwner = value;
			}
		}
        #endregion
        #region Interface Implementation
        #endregion
        #region Protected Methods
        /// <summary>
        /// Identifies if the horizontal scrollbar is visible.
        /// </summary>
        protected bool IsHorizontalScrollBarVisible
        {
            get
            {
                // Reading Handle would force the window to be created, so before creation this
                // reports false instead.
                if (!IsHandleCreated)
                    return false;

                // Tests the WS_HSCROLL bit of the window's standard style.
                return ((NativeMethods.GetWindowLong(Handle, NativeMethods.GWL_STYLE) & (int)NativeMethods.WindowStyles.WS_HSCROLL) != 0);
            }
        }
        #endregion
        #region Events & Handlers
        /// <summary>
        /// Indicates whether to change to the right-to-left layout.
        /// </summary>
        /// <value><b>true</b> if the to change to the right-to-left layout; otherwise, <b>false</b>.</value>
        [Browsable(true)]
        [DefaultValue(false)]
        [Localizable(true)]
        [Category("Appearance")]
        [Description("Change to the right-to-left layout.")]
        public bool Mirrored
        {
            get
            {
                return _mirrored;
            }
            set
            {
                // Only a real change raises RightToLeftChanged, so setting the same value twice
                // does nothing.
                if (_mirrored != value)
                {
                    _mirrored = value;
                    this.OnRightToLeftChanged(EventArgs.Empty);
                }
            }
        }
        private bool _mirrored = false;

        /// <summary>
        /// The CreateParams property is overridden to include the capability of mirroring the content of the ListView control.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Localizable(true)]
        [Description("Change to the right-to-left layout.")]
        [Category("Appearance")]
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;

                // CreateParams is only read when the window handle is created, so a change to
                // Mirrored takes effect on the next handle creation.
                if (_mirrored)
                {
                    // WS_EX_NOINHERITLAYOUT keeps child windows from inheriting the mirrored
                    // layout, which is why OnHandleCreated mirrors the header separately.
                    param.ExStyle |= WS_EX_LAYOUTRTL + WS_EX_NOINHERITLAYOUT;
                }

                return param;
            }
        }
        #region DllImports
        /// <summary>
        /// HandleRef keeps the wrapping control reachable for the length of the native call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(HandleRef hWnd, IntPtr msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// A 32-bit process uses the SetWindowLong export, because user32 only exports
        /// SetWindowLongPtr in 64-bit builds; the wrapper below picks the right one.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLongPtr32(HandleRef hWnd, int nIndex, HandleRef dwNewLong);

        [DllImport("user32.dll", EntryPoint = "SetWindowLongPtr", CharSet = CharSet.Auto)]
        public static extern IntPtr SetWindowLongPtr64(HandleRef hWnd, int nIndex, HandleRef dwNewLong);

        /// <summary>
        /// The <c>GetWindowLong</c> function retrieves information about the
        /// specified window.
        /// </summary>
        /// <param name="hWnd">
        /// Handle to the window and, indirectly, the class to which the
        /// window belongs.
        /// </param>
        /// <param name="nIndex">
        /// Specifies the zero-based offset to the value to be retrieved.
        /// </param>
        /// <returns>
        /// If the function succeeds, the return value is the requested 32-bit
        /// value.
        /// </returns>
        [DllImport("user32.dll", EntryPoint = "GetWindowLong", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowLong32(HandleRef hWnd, int nIndex);


        [DllImport("user32.dll", EntryPoint = "GetWindowLongPtr", CharSet = CharSet.Auto)]
        public static extern IntPtr GetWindowLongPtr64(HandleRef hWnd, int nIndex);
        /// <summary>
        /// Retrieves information about the specified window.
        /// </summary>
        public static IntPtr GetWindowLong(HandleRef hWnd, int nIndex)
        {
            // IntPtr.Size is 4 in a 32-bit process, which selects GetWindowLong; otherwise
            // GetWindowLongPtr is used.
            if (IntPtr.Size == 4)
            {
                return GetWindowLong32(hWnd, nIndex);
            }
            return GetWindowLongPtr64(hWnd, nIndex);
        }
        /// <summary>
        /// Sets information of the specified window
        /// </summary>
        public static IntPtr SetWindowLong(HandleRef hWnd, int nIndex, HandleRef dwNewLong)
        {
            if (IntPtr.Size == 4)
            {
                return SetWindowLongPtr32(hWnd, nIndex, dwNewLong);
            }
            return SetWindowLongPtr64(hWnd, nIndex, dwNewLong);
        }
        #endregion
        /// <summary>
        /// Occurs when the handle is created .
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // The list's own CreateParams block layout inheritance, so the header child must have
            // the mirroring bits added explicitly after it exists.
            if (_mirrored)
            {
                IntPtr header = ListViewAdv.SendMessage(new HandleRef(this, Handle), (IntPtr)LVM_GETHEADER, IntPtr.Zero, IntPtr.Zero);
                // The header keeps its existing extended style, and the mirroring bits are ORed
                // in.
                int exStyle = ((int)GetWindowLong(new HandleRef(this, header), GWL_EXSTYLE)) | WS_EX_LAYOUTRTL | WS_EX_NOINHERITLAYOUT;
                SetWindowLong(new HandleRef(this, header), GWL_EXSTYLE, new HandleRef(this, (IntPtr)exStyle));
            }
        }

        #endregion
        #region Constructor
        /// <summary>
        /// Creates an object of ListViewAdv class
        /// </summary>
		public ListViewAdv() : base()
		{
			// Double buffering with all painting in WM_PAINT reduces flicker from the owner
			// drawing below.
			SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint | System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
			// OwnerDraw must be true for OnDrawItem and OnDrawSubItem to run at all.
			OwnerDraw = true;
		}
        #endregion
        #region Methods
        /// <summary>
        /// Determine whether the item is selected
        /// </summary>
        public bool IsItemSelected(int index)
        {
            // The wParam carries the item index and the lParam carries the state mask being
            // queried.
            IntPtr retVal = NativeMethods.SendMessage(Handle, LVM_GETITEMSTATE, new IntPtr(index), new IntPtr(NativeMethods.LVIS_SELECTED));
            return retVal != IntPtr.Zero;
        }

        /// <summary>
        /// Determine whether to select the item
        /// </summary>
        public void SelectItem(int index, bool selected)
        {
            // An out-of-range index is ignored without error.
            if (index >= 0 && index < Items.Count)
            {
                System.Windows.Forms.ListViewItem item = this.Items[index];

                if (item != null)
                {
                    // Any exception from changing the selection is swallowed, and the item is
                    // still scrolled into view.
                    try
                    {
                        item.Selected = selected;
                    }
                    catch { }

                    item.EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Retrieves the selected index
        /// </summary>
        public int GetSelectedIndex()
        {
            // A start index of -1 searches from the first item, so this returns the lowest
            // selected index, or -1 when nothing is selected.
            int index = (int)NativeMethods.SendMessage(Handle, NativeMethods.LVM_GETNEXTITEM, -1, new IntPtr(NativeMethods.LVNI_SELECTED));
            return index;
        }

        /// <summary>
        /// Selected Items Count
        /// </summary>
        public int SelectedItemsCount
        {
            get
            {
                return NativeMethods.SendMessage(Handle, NativeMethods.LVM_GETSELECTEDCOUNT, IntPtr.Zero,IntPtr.Zero).ToInt32();
            }
        }
        
        /// <summary>
        /// Sets the selected index
        /// </summary>
        public virtual void SetSelectedIndex(int index) 
        {
            // Does nothing before the handle exists. A nonnegative index selects that item. A
            // negative index clears only the first selected item; for example, with items 2 and 5
            // selected, SetSelectedIndex(-1) deselects item 2 only.
            if (IsHandleCreated)
            {
                if (index >= 0)
                {
                    SetSelectedIndex(index, true);
                    return;
                }
                index = GetSelectedIndex();
                if (index >= 0)
                {
                    SetSelectedIndex(index, false);
                }
            }
        }

        private void SetSelectedIndex(int index, bool select) 
        {
            NativeMethods.LVITEM lvi = new NativeMethods.LVITEM();
            // Only the selected bit is in stateMask, so the other state bits of the item (focus,
            // cut and so on) are left unchanged.
            lvi.mask = NativeMethods.LVIF_STATE;
            lvi.state = (uint)(select ? NativeMethods.LVIS_SELECTED : 0);
            lvi.stateMask = NativeMethods.LVIS_SELECTED;

            IntPtr p = IntPtr.Zero;
            try 
            {
                // The LVITEM is copied into unmanaged memory for the message and freed in the
                // finally block.
                p = Marshal.AllocHGlobal(Marshal.SizeOf(lvi));
                Marshal.StructureToPtr(lvi, p, true);
                NativeMethods.SendMessage(Handle, NativeMethods.LVM_SETITEMSTATE, index, p);
            }
            finally
            {
                Marshal.FreeHGlobal(p);
            }
        }

        /// <summary>
        /// Gets the position of the item
        /// </summary>
        private System.Drawing.Point GetItemPosition(int index) 
        {
            
            // Returns the item's upper-left corner in client coordinates; OnDrawSubItem uses its X
            // to place the item image.
            IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.POINT)));
            NativeMethods.SendMessage(Handle, NativeMethods.LVM_GETITEMPOSITION, index, p);
            
            NativeMethods.POINT lp = (NativeMethods.POINT)Marshal.PtrToStructure(p, typeof(NativeMethods.POINT));
            Marshal.FreeHGlobal(p);
            
            return new System.Drawing.Point(lp.X, lp.Y);
        }
        /// <summary>
        /// Adjusts the control height
        /// </summary>
        public void AdjustHeight(int maxHeight)
        {
            // Refreshed on every call, so it follows the current parent.
            container = (this.Parent as SizablePopupControlContainer);

            if (this.Items.Count > 0)
            {
                // The limit is rounded down to whole rows. For example, maxHeight 100 with rows of
                // 17 gives 100 / 17 = 5 rows, so 85.
                int adjustedMaxHeight = GetAdjustedMaxHeight(maxHeight);
                int height = 0;
                // The return value is discarded.
                GetItemHeight();
                if(this.Items.Count>0)
                    height = this.GetItemRect(0).Height * (this.Items.Count + 1);
                if (HeaderStyle != ColumnHeaderStyle.None)
                    height += GetHeaderHeight();
                // The smaller of the content height and the rounded limit wins. With a 20-pixel
                // header, 68 + 20 = 88 exceeds 85, so the height becomes 85.
                if (height < adjustedMaxHeight)
                    this.Height = height;
                else
                    this.Height = adjustedMaxHeight;

                if (container != null)
                    container.FitToChildControlSize = true;
            }
        }

        /// <summary>
        /// With no items, maxItemsInPopUp stays 0, so the result is 0 whatever GetItemHeight
        /// returns.
        /// </summary>
        protected int GetAdjustedMaxHeight(int actualMaxHeight)
        {
            int maxItemsInPopUp = 0;
            int maxHeight;
            int itemHeight = 0;
            if (this.Items.Count > 0)
            {
                maxItemsInPopUp = actualMaxHeight / this.GetItemRect(0).Height;
            }
            itemHeight = GetItemHeight();

            if (this.Items.Count > 0) maxHeight = maxItemsInPopUp * this.GetItemRect(0).Height;
            else maxHeight = maxItemsInPopUp * itemHeight;

            return maxHeight;
        }

        /// <summary>
        /// Measures the header window's rectangle and returns 0 when there is no header window.
        /// </summary>
        private int GetHeaderHeight()
        {
            int retval = 0;
            IntPtr hHeader = NativeMethods.SendMessage(Handle, LVM_GETHEADER, 0, 0);

            if (hHeader != IntPtr.Zero)
            {
                NativeMethods.RECT rcHeader = new NativeMethods.RECT();
                NativeMethods.GetWindowRect(hHeader.ToInt32(), ref rcHeader);
                retval += rcHeader.Height;
            }

            return retval;
        }

        /// <summary>
        /// Gets the height of the item
        /// </summary>
        public int GetItemHeight()
        {
            //get the height of the item
            int height = NativeMethods.HIWORD(NativeMethods.SendMessage(Handle, NativeMethods.LVM_GETITEMSPACING, 1, 0));
            // A small image taller than the list's vertical spacing wins, plus 1 pixel. For
            // example, spacing 16 with 20-pixel images gives 21.
            if (this.SmallImageList != null)
            {
                Size imageSize = this.SmallImageList.ImageSize;
                if (imageSize.Height > height)
                {
                    height = SmallImageList.ImageSize.Height + 1;
                }
            }
            return height;
        }
        /// <summary>
        /// Resizes the list's columns
        /// </summary>
        public void ResizeListColumns(int totalWidth, bool isVerticalScroll)
        {
			// Any exception is swallowed, so the columns may be left partly resized.
			try
			{
				int totalColumnMinWidth = 0, extraColumnWidth = 0;
				int columnWidth = 0;
				int theIndex = 0;
				if (this.Columns.Count > 0)
				{
                    // Sums each column's minimum width, taken from ListOwner or, without an owner,
                    // from AutoComplete.MinColumnWidth.
                    for (theIndex = 0; theIndex < this.Columns.Count; theIndex++)
					{
						if (ListOwner!=null)
                            totalColumnMinWidth = totalColumnMinWidth + ListOwner.GetColumnWidth(theIndex);
						else
							totalColumnMinWidth = totalColumnMinWidth + AutoComplete.MinColumnWidth;
					}
				}
				
				int widthVertScrollbar = 0;
                if (isVerticalScroll)
                {
                    // Reserves the scroll bar width plus 3 pixels. The visibility flag is only
                    // raised here, never cleared.
                    widthVertScrollbar = SystemInformation.VerticalScrollBarWidth + 3;
                    isVerticalScrollBarVisible = isVerticalScroll;
                }
                // The test subtracts only the bare scroll bar width, but the share below subtracts
                // the padded width. For example, totalWidth 300 with a 17-pixel bar gives 20; two
                // columns of minimum 100 give 200 < 283, and each gets (300 - 20 - 200) / 2 = 40
                // extra, so 140. Integer division drops any remainder.
                if (totalColumnMinWidth < (totalWidth - (widthVertScrollbar - 3)))
                {
                    if (this.Columns.Count > 0)
                        extraColumnWidth = (totalWidth - widthVertScrollbar - totalColumnMinWidth) / this.Columns.Count;
					else
                        extraColumnWidth = totalWidth - widthVertScrollbar - totalColumnMinWidth;
                    for (int theIndex_ = 0; theIndex_ < this.Columns.Count; theIndex_++)
					{
						if (ListOwner!=null)
							columnWidth = ListOwner.GetColumnWidth(theIndex_);
						else
							columnWidth = AutoComplete.MinColumnWidth;
						this.Columns[theIndex_].Width = columnWidth + extraColumnWidth;
					}
				}
			}
			catch{}
		}

        /// <summary>
        /// Identifies the item based on the mouse position
        /// </summary>
        private int HitTest(Point pt)
		{
			// Sends LVM_HITTEST with the point in client coordinates; the reply is the item index,
			// or -1 when no item is under the point.
			NativeMethods.LV_HITTESTINFO lvhi = new NativeMethods.LV_HITTESTINFO();
			lvhi.pt = new NativeMethods.POINT(pt.X, pt.Y);
			IntPtr ip = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NativeMethods.LV_HITTESTINFO)));
			Marshal.StructureToPtr(lvhi, ip, true);
			IntPtr retval = NativeMethods.SendMessage(this.Handle, Syncfusion.Runtime.InteropServices.NativeMethods.LVM_HITTEST, 0, ip);
			Marshal.FreeHGlobal(ip);
			int index = retval.ToInt32();
			return index;
		}
        #endregion

        /// <summary>
        /// Callback procedure used when the ListViewAdv object is notified of Windows events
        /// through the standard interface to the object.
        /// </summary>
        /// <param name="message">The Windows message to process</param>
		protected override void WndProc(ref System.Windows.Forms.Message message)
		{
			int msg = message.Msg;
            // A width of -2 makes the last column fill the rest of the client width. It is applied
            // before every paint in Details view while resizableColomn is -1.
            if (msg == WM_PAINT)
            {
                if (this.View == View.Details && this.Columns.Count > 0 && resizableColomn == -1)
                    this.Columns[this.Columns.Count - 1].Width = -2;
            }
			// Exceptions from the base message handling are swallowed.
			try
			{
				base.WndProc(ref message);
			}
			catch
			{}
		}

		/// <summary>
		/// Draws the substring.
		/// </summary>
		protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
		{
			// Drawing happens only when ItemState is nonzero; base.OnDrawSubItem is never called,
			// so otherwise this override draws nothing.
			if (e.ItemState != 0)
			{
				ListViewItem item = e.Item;
				Rectangle rect = e.Bounds;

				// In the first column the image is drawn at the item's X, and the text is shifted
				// past it with a 2-pixel gap. For example, X 0 with 16-pixel images makes the text
				// start at 18.
				if (e.ColumnIndex == 0)
				{
					ImageList imageList = item.ImageList;
					if (imageList != null)
					{
						int px = this.GetItemPosition(item.Index).X;
						int imageIndex = item.ImageIndex;
						if (imageIndex >= 0 && imageIndex < imageList.Images.Count)
						{
							imageList.Draw(e.Graphics, px, rect.Top, imageIndex);
						}

						px += imageList.ImageSize.Width + 2; // Make room for the image
						rect.Width = Math.Max(0, rect.Right - px);
						rect.X = px;
					}
				}

				TextFormatFlags flags = TextFormatFlags.EndEllipsis;
				// Selected rows use the system highlight text colour; this method does not paint
				// the row background.
				Color foreColor = item.Selected ? System.Drawing.SystemColors.HighlightText : item.ForeColor;
				Font fnt = item.Font;
				string itemText = e.SubItem.Text;

				AutoComplete auto = this.ListOwner;
				// Bold highlighting needs MultiSuggestExtended mode, an active edit control and
				// non-empty typed text; every other case falls through to the plain draw at the
				// end.
				if (auto != null && auto.GetAutoComplete() == AutoCompleteModes.MultiSuggestExtended)
				{
                    bool isNonEnglish = CheckIfNonEnglish(itemText);

					Control activeEditControl = auto.GetActiveEditControl();
					if (activeEditControl != null)
					{
						string typedKey = activeEditControl.Text;
						int typedKeyLength = typedKey.Length;

                        bool isContainsNumbers = CheckIfStringContainsNumbers(typedKey);

						if (typedKeyLength > 0)
						{
							StringComparison ignoreCase = (auto.CaseSensitive ? StringComparison.InvariantCulture : StringComparison.InvariantCultureIgnoreCase);
                        
							// Only the first occurrence of the typed text is highlighted, compared
							// case-sensitively or not according to CaseSensitive.
							int startIndex = itemText.IndexOf(typedKey, ignoreCase);
							int offset = 0;
							TextFormatFlags format2 = TextFormatFlags.NoClipping;

							int spaceSize = TextRenderer.MeasureText(" ",fnt, System.Drawing.Size.Empty,format2).Width;
							int joinedtSpaceSize = TextRenderer.MeasureText("  ",fnt, System.Drawing.Size.Empty,format2).Width;
							// Estimates the fixed padding TextRenderer adds to each measurement:
							// one space's width minus the extra width of a second space. For
							// example, widths of 8 and 11 give 8 - (11 - 8) = 5, which is
							// subtracted when segments are placed side by side.
							int adjustMent = spaceSize - (joinedtSpaceSize-spaceSize);

							// The right-to-left drawing is used only for text without characters
							// flagged as non-English. It also switches the whole list to
							// RightToLeftLayout.
							if (auto.TargetRightToLeft == System.Windows.Forms.RightToLeft.Yes && !isNonEnglish)
							{
								flags |= TextFormatFlags.RightToLeft;
								this.RightToLeftLayout = true;
								if (startIndex >= 0)
								{
									format2 |= TextFormatFlags.RightToLeft;
									// offset is the full text width. rect.X is moved to the text's
									// right end, or to 2 pixels inside the right edge when the
									// text is wider than the cell, and later segments step
									// leftwards from there.
									offset = TextRenderer.MeasureText(itemText, fnt, System.Drawing.Size.Empty, format2).Width;
									if (offset > rect.Width)
										rect.X = rect.Right - 2;
									else
										rect.X = rect.Left + offset;

                                    // A vertical scroll bar is assumed when the parent is more
                                    // than 2 pixels wider than the client area.
                                    if (this.Parent != null)
                                        isVerticalScrollBarVisible = (this.Parent.Size.Width > this.ClientSize.Width + 2);
									if (this.isVerticalScrollBarVisible && e.ColumnIndex == auto.Columns.Count -1)
										rect.X -= adjustMent;
								}
								else if (e.ColumnIndex == 0)
									rect.X += adjustMent;
							}

                            // Typed digits together with non-English item text disable the
                            // highlight, so the item falls through to the plain draw.
                            if (isContainsNumbers)
                            {
                                if (isNonEnglish) 
                                {
                                    startIndex = -1;
                                }
                            }
							if (startIndex >= 0)
							{
                                // Draws three segments from left to right: the normal prefix, the
                                // bold match, then the normal remainder. Each starts where the
                                // previous measured width ended, minus the padding estimate. For
                                // example, "Apple pie" with "pie" typed draws "Apple " and then
                                // bold "pie", and has no remainder.
                                if (auto.TargetRightToLeft == RightToLeft.No || isNonEnglish)
								{
									int left=rect.X;
									if (startIndex > 0)
									{
										string textDrawn = itemText.Substring(0, startIndex);
										TextRenderer.DrawText(e.Graphics, textDrawn, fnt, rect, foreColor,flags);
										left += TextRenderer.MeasureText(textDrawn, fnt, System.Drawing.Size.Empty, format2).Width;
									}

									if (left < rect.Right)
									{
										if (left > rect.X)	//To arrange the word in middle
										{
											left -= adjustMent;
											rect.Width=rect.Right -left;
											rect.X = left;
										}

										// The bold font is created for each draw and disposed
										// right after use.
										Font boldFont = new Font(fnt, FontStyle.Bold );
										string boldText = itemText.Substring(startIndex, typedKeyLength);
										TextRenderer.DrawText(e.Graphics,boldText, boldFont, rect, foreColor,flags);
										left += TextRenderer.MeasureText(boldText, boldFont, System.Drawing.Size.Empty, format2).Width;
										boldFont.Dispose();
										// The remainder is skipped once the drawn text has reached
										// the cell's right edge.
										if (left < rect.Right)
										{
											startIndex += typedKeyLength;
											if (startIndex < itemText.Length)
											{
												left -= adjustMent;
												rect.Width=rect.Right -left;
												rect.X = left;
												string text = itemText.Substring(startIndex);
												TextRenderer.DrawText(e.Graphics, text, fnt, rect, foreColor,flags);
											}
										}
									}
								}
								else if (auto.TargetRightToLeft == System.Windows.Forms.RightToLeft.Yes)
								{
									// Segments are placed right to left by moving rect.X leftwards
									// by each measured width. The padding estimate is removed only
									// from segments that contain no space.
									int left = 0;
									int width = 0;
									int initX = rect.X;

									if (startIndex > 0)
									{
										string textDrawn = itemText.Substring(0, startIndex);
										width = TextRenderer.MeasureText(textDrawn, fnt, System.Drawing.Size.Empty, format2).Width;
										if (textDrawn.IndexOf(" ") == -1)
											width -= adjustMent;
										left = left + width;
										initX -=width;
										if (width>0)
										{
                                            // A prefix wider than the cell is pinned to the cell's
                                            // left edge instead of moving further left.
                                            if (width > e.Bounds.Width)
                                            {
                                                Rectangle temp = e.Bounds;
                                                rect.X = temp.Left;
                                            }
                                            else
										        rect.X -= width;
											TextRenderer.DrawText(e.Graphics, textDrawn, fnt, rect, foreColor,flags);
											rect.Width=rect.Width-width;
										}
									}
									// The bold match is drawn only while the consumed width is
									// still less than the full text width.
									if (left < offset)
									{
										Font boldFont = new Font(fnt, FontStyle.Bold );
										string boldText = itemText.Substring(startIndex, typedKeyLength);
										width = TextRenderer.MeasureText(boldText, boldFont, System.Drawing.Size.Empty, format2).Width;
										if (boldText.IndexOf(" ") == -1)
											width -= adjustMent;
										left = left + width;
										initX -=width;

                                        if (width > 0)
                                            rect.X -= width;
										TextRenderer.DrawText(e.Graphics,boldText, boldFont, rect, foreColor,flags);
										rect.Width=rect.Width-width;
										boldFont.Dispose();

										// The 20-pixel slack still allows the remainder to be
										// drawn when the consumed width slightly exceeds the full
										// text width.
										int threshold = 20;
										if (left < offset+threshold)
										{
											startIndex += typedKeyLength;
											if (startIndex < itemText.Length)
											{
												string text = itemText.Substring(startIndex);
												width = TextRenderer.MeasureText(text, fnt, System.Drawing.Size.Empty, format2).Width;
												if (text.IndexOf(" ") == -1)
													width -= adjustMent;
												// If the remainder would start left of the cell
												// (allowing half the slack), it is clamped to the
												// cell's left edge and its width is recomputed from
												// the last X position.
												if ((rect.X-width+(threshold/2))< e.Bounds.Left)
												{
													Rectangle temp = e.Bounds;
													rect.X = temp.Left;
													int prevWidth = rect.Width;
													rect.Width = initX - e.Bounds.Left+3;
													rect.X += System.Math.Abs(rect.Width - prevWidth);
												}
												else
													rect.X -= width;
												TextRenderer.DrawText(e.Graphics, text, fnt, rect, foreColor,flags);
											}
										}
									}
								}
								// Returning here skips the plain draw and the EventDrawSubItem
								// notification.
								return;
							}
						}
					}
				}
				// Draws the whole subitem text in one run with an ellipsis when it is too long.
				TextRenderer.DrawText(e.Graphics, itemText, fnt, rect, foreColor, flags);
			}
			if (EventDrawSubItem != null)
				EventDrawSubItem(new object(),e);
		}

        /// <summary>
        /// Checks if the string contains numbers
        /// </summary>
        private bool CheckIfStringContainsNumbers(string key)
        {
            try
            {
                if (string.IsNullOrEmpty(key))
                    return false;
                // The byte encoding only screens out empty input; the digit test itself works on
                // the characters.
                byte[] byteValue = Encoding.Unicode.GetBytes(key);
                if (byteValue == null || byteValue.Length == 0)
                    return false;
                char[] valueCharArray = key.ToCharArray();
                foreach (char c in valueCharArray)
                {
                    // char.IsNumber also matches non-ASCII digits and other numeric characters,
                    // not just 0 to 9.
                    if (char.IsNumber(c))
                        return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Identifies if the key is non-english
        /// </summary>
        private bool CheckIfNonEnglish(string key)
        {
            try
            {
                if (string.IsNullOrEmpty(key))
                    return false;
                byte[] byteValue = Encoding.Unicode.GetBytes(key);
                if (byteValue == null || byteValue.Length == 0)
                    return false;
                char[] valueCharArray = key.ToCharArray();
                // Returns true as soon as a non-number character has a code above 150. For
                // example, "café" is true because 'é' is 233, while "abc123" is false.
                int chr = -1;
                foreach (char c in valueCharArray)
                {
                    if (!char.IsNumber(c))
                    {
                        chr = c;
                        if (chr > 150)
                            return true;
                    }
                }
                return false;
            }
            catch 
            {
                return false;
            }
        }

		/// <summary>
		/// Draws the item.
		/// </summary>
		protected override void OnDrawItem(System.Windows.Forms.DrawListViewItemEventArgs e)
		{	
			// The base is not called, so items are drawn only by OnDrawSubItem and by any
			// EventDrawItem handler.
			if (EventDrawItem != null)
				EventDrawItem(new object(), e);
		}

		/// <summary>
		/// Occurs when the control is resized.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
		}

		/// <summary>
		/// Occurs when the user moves the mouse
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
            // Hovering over an item whose text is non-empty selects it and scrolls it into view;
            // -1 from HitTest means no item is under the mouse.
            int index = this.HitTest(new Point(e.X, e.Y));
            if (index > -1 && this.Items[index].Text != "")
            {
                this.SelectItem(index,true);
            }
			base.OnMouseMove(e);
		}
    }
}
