/*
 * Lays out tab renderers in wrapped rows so that each tab sits whole inside one row.
 * GetPreferredSize measures the visible tabs against a target width to count rows and derive the
 * panel height. When no width is given, it falls back to GetMinimumWidth, the widest tab plus the
 * style overlap. ComputeTabPositions then works against the actual tdbounds in two passes. The
 * first pass fills rows from the bottom up and records the leftover width of each row. The second
 * pass optionally moves the selected tab's row to the front, then assigns each renderer its
 * Bounds, stretching tabs in FillToRight mode.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Collections;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Renders tabs in multiple lines such that a tab never spans multiple lines.
	/// </summary>
	public class MultilineTabPanelRenderer : TabPanelRenderer
	{
        /// <summary>
        /// Width of the TabPrimitivesHost of a TabControlAdv parent, taken off the available row
        /// width in GetPreferredSize. It is only assigned while that host is visible and otherwise
        /// keeps its last value.
        /// </summary>
        private int primitiveWidth;
		/// <summary>
		/// Initializes a new instance of the <see cref="MultilineTabPanelRenderer"/> class.
		/// </summary>
		public MultilineTabPanelRenderer(ITabControl parent)
		{
			// The parent is used for repaint requests and, in GetPreferredSize, to look up the tab
			// primitives host.
			this.parent = parent;
		}

		/// <summary>
		/// Determines the size (PreferredSize) of the TabPanel will grow/shrink to given
		/// the minimum space available to show the tabs.
		/// </summary>
		/// <param name="g">The Graphics object to use for drawing.</param>
		/// <param name="preferredSize">The preferred size of the TabPanel based on the tab size info.</param>
		/// <remarks>
		/// ComputeTabPositions is called after GetPreferredSize is called.
		/// </remarks>
		public override void GetPreferredSize(Graphics g, ref SizeF preferredSize)
		{
			// With no renderers the panel collapses to zero, and the style overlap is not added
			// either.
			if (tabRenderersList.Count == 0)
			{
				preferredSize = new SizeF(0, 0);
				return;
			}

			// A zero incoming width means no constraint, so the narrowest width that still holds
			// the widest visible tab on a row is used instead.
			float minWidth = preferredSize.Width;

			if (minWidth == 0)
				minWidth = GetMinimumWidth(g);

			// The overlap width is the margin every row starts with, while the overlap height plus
			// AdjustTopGap is added once to the final height.
			SizeF overlapSize = TabRendererFactory.GetRegisteredExtender(TabPanelData.TabStyle).GetOverlapSize(TabPanelData.TabSize);
			overlapSize.Height += TabPanelData.AdjustTopGap;

			float totalHeight = 0;
			float maxHeight = 0;
			float maxHeightWidth = 0;
			//Note that we start from 1 because we know that the 
			//user must have at least one line in multi-line mode
			int numberOfRows = 1;
			float currWidth = overlapSize.Width;
			foreach (ITabRenderer renderer in tabRenderersList)
			{
                // Hidden tabs take no space and never cause a wrap.
                if (ShouldDrawVisible(renderer.TabData))
                {
                    SizeF tabSize = SizeF.Empty;

                    // Because && binds tighter than ||, the fixed TabSize is used in Fixed mode or
                    // in AutoSize mode with a non-empty TabSize; otherwise the renderer measures
                    // itself.
                    if (TabPanelData.SizeMode == TabSizeMode.AutoSize && TabPanelData.TabSize != SizeF.Empty ||
                        TabPanelData.SizeMode == TabSizeMode.Fixed)
                    {
                        tabSize = TabPanelData.TabSize;
                    }
                    else
                    {
                        tabSize = renderer.GetPreferredSize(g);
                    }
                    TabControlAdv objTabcontrolAdv;
                    //Get the size of the tab primitives
                    objTabcontrolAdv = parent as TabControlAdv;
                    if (objTabcontrolAdv != null && objTabcontrolAdv.TabPrimitivesHost.Visible)
                    {
                        primitiveWidth = objTabcontrolAdv.TabPrimitivesHost.Size.Width;
                    }
                    //Subtract the tab primitives size from the preferred size
                    if (((tabSize.Width + currWidth) <= (minWidth - primitiveWidth) || currWidth <= overlapSize.Width))
                    {
                        currWidth += tabSize.Width;

                    }
                    else
                    {
                        // Closing a row adds its tallest tab to totalHeight, and maxHeightWidth
                        // keeps the tallest row seen for the rotated vertical case.
                        totalHeight += maxHeight;
                        numberOfRows++;
                        currWidth = overlapSize.Width + tabSize.Width;
                        if (maxHeightWidth < maxHeight)
                            maxHeightWidth = maxHeight;
                        maxHeight = 0;
                    }

                    if (maxHeight < tabSize.Height)
                        maxHeight = tabSize.Height;
                }
			}


			// For Left or Right alignment with rotated text, every row is given the tallest row's
			// height. Otherwise the row heights are summed, with the last row's maxHeight added
			// here because the loop only adds it on a wrap.
			if ((this.TabPanelData.Alignment == TabAlignment.Left || this.TabPanelData.Alignment == TabAlignment.Right) && this.TabPanelData.RotateTextWhenVertical)
			{
				if (maxHeightWidth < maxHeight)
					maxHeightWidth = maxHeight;
			    preferredSize = new SizeF(minWidth, maxHeightWidth * numberOfRows + overlapSize.Height);
			}
			else
			{
				preferredSize = new SizeF(minWidth, (totalHeight + maxHeight) + overlapSize.Height);
			}

			// Fixed mode with a set TabSize overrides both results with row count times the fixed
			// height plus the overlap height.
			if (TabPanelData.TabSize != System.Drawing.Size.Empty && TabPanelData.SizeMode == TabSizeMode.Fixed)
				preferredSize.Height = TabPanelData.TabSize.Height * numberOfRows + overlapSize.Height;
		}

		/// <summary>
		/// Invalidates the bounds of the whole tab panel.
		/// </summary>
		/// <param name="tab1">Tab number 1</param>
		/// <param name="tab2">Tab number 2</param>
		protected override void InvalidateTabs(int tab1, int tab2)
		{
			// Both indexes are ignored and the whole panel is repainted. With
			// KeepSelectedTabInFrontRow, a selection change can reorder rows and move tabs other
			// than these two.
			parent.OnRepaint(Bounds);
		}

		/// <summary>
		/// Determines the minimum width in which
		/// all the tabs will fit in single line.
		/// </summary>
		/// <param name="g">The Graphics object to use for drawing.</param>
		/// <remarks>
		/// This function is called by GetPreferredSize.
		/// </remarks>
		protected float GetMinimumWidth(Graphics g)
		{
			// Stays 0 when there are no renderers. Only visible tabs are measured, and the overlap
			// width is added once.
			float width = 0;
			if (tabRenderersList.Count > 0)
			{
				foreach (ITabRenderer renderer in tabRenderersList)
				{
                    if (ShouldDrawVisible(renderer.TabData))
                    {
                        float currWidth = renderer.GetPreferredSize(g).Width;
                        if (width < currWidth)
                            width = currWidth;
                    }
				}
				width += TabRendererFactory.GetRegisteredExtender(TabPanelData.TabStyle).GetOverlapSize(TabPanelData.TabSize).Width;

			}
			return width;
		}

        /// <summary>
        /// The first pass assigns rows and provisional bounds into newTabBounds. The second pass
        /// walks the possibly reordered renderers, re-wraps them using the stored widths, and
        /// writes the final Bounds, TabAlignment and Visible onto each renderer.
        /// </summary>
        public override void ComputeTabPositions(Graphics g)
        {
            if (tabRenderersList.Count <= 0)
                return;

            // Keyed by renderer; the second pass reads only the Width of each visible renderer's
            // entry.
            Hashtable newTabBounds = new Hashtable();

            #region Determine rows
            // Holds one entry per row: maxWidth minus the x reached at the row's end. It goes
            // negative when a single tab is wider than the row.
            ArrayListExt emptySpaceInEachLine = new ArrayListExt();
            // placing tabs using ArrayListExt allows an easy
            // sorting feature: if a tab is activated the row can be arranged to
            // place the activated tab to the front.
            ArrayListExt rows = new ArrayListExt();
            float y;
            float newHeight;
            SizeF overlapSize = TabRendererFactory.GetRegisteredExtender(TabPanelData.TabStyle).GetOverlapSize(TabPanelData.TabSize);
            overlapSize.Height += TabPanelData.AdjustTopGap;
            // Rows start half the overlap width in, rounded up, and maxWidth leaves the same
            // margin on the right. Example: overlap 5 gives 3, so a 300 wide tdbounds yields
            // maxWidth 297.
            float offsetStartPoint = (float)Math.Ceiling(overlapSize.Width / 2);
            float maxWidth = tdbounds.Width - offsetStartPoint;
            float x = offsetStartPoint;
            // All rows share one height: the tallest preferred tab height in FillToRight mode or
            // AutoSize without a TabSize, and the fixed TabSize height otherwise.
            if ((this.TabPanelData.SizeMode == TabSizeMode.AutoSize && this.TabPanelData.TabSize == SizeF.Empty) || this.TabPanelData.SizeMode == TabSizeMode.FillToRight)
            {
                newHeight = GetLargestHeight(g);
            }
            else
            {
                newHeight = this.TabPanelData.TabSize.Height;
            }
            // Rows are stacked upward from the bottom edge of tdbounds.
            y = tdbounds.Bottom - newHeight;
            #region First row (with forced x-space for the render tab)
            float newWidth = 0;
            // The first tab is placed on the first row without a wrap check, even if it is wider
            // than maxWidth.
            ITabRenderer renderer = (ITabRenderer)tabRenderersList[0];
            if (ShouldDrawVisible(renderer.TabData))
            {
                if ((this.TabPanelData.SizeMode == TabSizeMode.AutoSize && this.TabPanelData.TabSize == SizeF.Empty) || this.TabPanelData.SizeMode == TabSizeMode.FillToRight)
                {
                    newWidth = renderer.GetPreferredSize(g).Width;
                }
                else
                {
                    newWidth = this.TabPanelData.TabSize.Width;
                }
                // When mirrored, x is measured leftward from the right edge, so the tab's left
                // side is the right edge minus x minus its width.
                var currentTabLocation = GetIsMirroredForVerticalAlignment()? tdbounds.Right - x - newWidth: tdbounds.Left + x;
                newTabBounds[renderer] = new RectangleF(currentTabLocation, y, newWidth, newHeight);
                x += newWidth;
            }
            else
            {
                newTabBounds[renderer] = RectangleF.Empty;
            }
            #endregion
            #region Render the rest of rows (rows with[possibly] different height)
            // Row lists also hold hidden renderers, so their counts stay aligned with
            // SelectedIndex, which indexes tabRenderersList.
            rows.Add(new ArrayList());
            int rowIndex = 0;
            ((ArrayList)rows[rowIndex]).Add(tabRenderersList[0]);
            for (int index = 1; index < tabRenderersList.Count; index++)
            {
                renderer = (ITabRenderer)tabRenderersList[index];
                if (ShouldDrawVisible(renderer.TabData))
                {
                    if ((this.TabPanelData.SizeMode == TabSizeMode.AutoSize && this.TabPanelData.TabSize == SizeF.Empty) || this.TabPanelData.SizeMode == TabSizeMode.FillToRight)
                    {
                        newWidth = renderer.GetPreferredSize(g).Width;
                    }
                    else
                    {
                        newWidth = this.TabPanelData.TabSize.Width;
                    }
                    // A tab that would pass maxWidth starts a new row, and the finished row's
                    // leftover width is recorded first.
                    if (newWidth + x > maxWidth)
                    {
                        rows.Add(new ArrayList());
                        rowIndex++;
                        emptySpaceInEachLine.Add(maxWidth - x);
                        // Each new row moves up by one pixel less than the row height, so adjacent
                        // rows overlap by one pixel.
                        y -= newHeight - 1; // remark 1
                        x = offsetStartPoint;
                    }
                    ((ArrayList)rows[rowIndex]).Add(tabRenderersList[index]);
                    var currentTabLocation = GetIsMirroredForVerticalAlignment() ? tdbounds.Right - x - newWidth : tdbounds.Left + x;
                    newTabBounds[renderer] = new RectangleF(currentTabLocation, y, newWidth, newHeight);
                    x += newWidth;
                }
                else
                {
                    newTabBounds[renderer] = RectangleF.Empty;
                    ((ArrayList)rows[rowIndex]).Add(tabRenderersList[index]);
                }
            }
            // Records the leftover width of the last row, which the loop never closes.
            emptySpaceInEachLine.Add(maxWidth - x);
            #endregion
            #endregion
            #region upgrade renderer controls with new size
            // By default the original order is kept. With KeepSelectedTabInFrontRow, the selected
            // tab's row is laid out first, in the bottom row.
            ArrayList renderersReady = tabRenderersList;
            if (this.TabPanelData.KeepSelectedTabInFrontRow)
            {
                renderersReady = AdjustRenderersToMoveSelectedIndexToFront(rows, this.TabPanelData.SelectedIndex, emptySpaceInEachLine);
            }
            int inRowIndex = 0;
            // The second pass restarts at the bottom-left corner and wraps again by comparing
            // stored widths with maxWidth rather than reading the row lists.
            y = tdbounds.Bottom - newHeight;
            x = offsetStartPoint;
            for (int i = 0; i < renderersReady.Count; i++)
            {
                renderer = (ITabRenderer)renderersReady[i];
                if (ShouldDrawVisible(renderer.TabData))
                {
                    newWidth = ((RectangleF)newTabBounds[renderer]).Width;
                    // In FillToRight mode a tab wider than the row is clamped to the full row
                    // width.
                    if (this.TabPanelData.SizeMode == TabSizeMode.FillToRight && newWidth + offsetStartPoint > maxWidth)
                        newWidth = maxWidth - offsetStartPoint;
                    // The x > offsetStartPoint guard keeps an oversize tab at the start of a row
                    // instead of opening an empty row.
                    if (x + newWidth > maxWidth && x > offsetStartPoint)
                    {
                        // do same as remark 1
                        y -= newHeight - 1;
                        x = offsetStartPoint;
                        inRowIndex++;
                    }
                    // With FillToRight and more than one row, each tab grows by its share of the
                    // row's used width. Example: maxWidth 297, offset 3, emptySpace 94 gives used
                    // width 200, so a 100 wide tab gains round(100/200*94) = 47. A row with
                    // negative leftover space gives its tab the full row width. inRowIndex is
                    // clamped into the list's range.
                    if (emptySpaceInEachLine.Count > 1 && TabPanelData.SizeMode == TabSizeMode.FillToRight)
                    {
                        if (inRowIndex < 0)
                            inRowIndex = 0;
                        else if (inRowIndex >= emptySpaceInEachLine.Count)
                            inRowIndex = emptySpaceInEachLine.Count - 1;
                        float emptySpace = (float)emptySpaceInEachLine[inRowIndex];
                        if (emptySpace >= 0)
                        {
                            newWidth += (float)Math.Round(newWidth / (maxWidth - emptySpace - offsetStartPoint) * emptySpace);
                        }
                        else
                        {
                            newWidth = maxWidth - offsetStartPoint;
                        }
                    }
                    // The location is computed from the final, possibly stretched, width so that
                    // mirrored tabs stay flush.
                    var currentTabLocation = GetIsMirroredForVerticalAlignment() ? tdbounds.Right - x - newWidth : tdbounds.Left + x;
                    renderer.Bounds = new RectangleF(currentTabLocation, y, newWidth, newHeight);                     
                    renderer.TabAlignment = TabPanelData.Alignment;
                    x += newWidth;
                    renderer.Visible = true;
                }
                else
                {
                    // Hidden tabs get empty bounds and are marked not visible.
                    renderer.Bounds = RectangleF.Empty;
                    renderer.Visible = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// Walks the rows summing their tab counts until SelectedIndex falls inside one. Example:
        /// rows of 3 and 2 tabs with SelectedIndex 4 give sums 3 then 5, so row 1 is chosen. When
        /// the index passes every row, the last row is chosen.
        /// </summary>
        private ArrayList AdjustRenderersToMoveSelectedIndexToFront(ArrayListExt renderers2D, int selectedIndex, ArrayListExt emptySpaceInEachLine)
        {
            int index = -1;
            bool found = false;
            int tabSum = 0;
            int foundRow = -1;
            while (found == false || renderers2D.Count <= index)
            {
                index++;
                if (index >= renderers2D.Count)
                {
                    found = true;
                    // An empty row list yields row 0; otherwise the pre-decremented index points
                    // at the last row.
                    foundRow = (renderers2D.Count <= 0) ? 0 : (--index);
                    break;
                }
                else
                {
                    tabSum += ((ArrayList)renderers2D[index]).Count;
                    if (selectedIndex < tabSum)
                    {
                        found = true;
                        foundRow = index;
                        break;
                    }
                }
            }
            if (foundRow != -1)
            {
                // When the selected tab's row is already first, the original list is returned
                // unchanged.
                if (foundRow == 0)
                    return tabRenderersList;
                // move the selected tab to the first line
                renderers2D.Move(foundRow, 0, 1);
                // The same Move is applied to both lists so the leftover widths stay paired with
                // their rows for FillToRight stretching.
                emptySpaceInEachLine.Move(foundRow, 0, 1);
                // rebuild to one dimension		
                ArrayList renderers2DTo1D = new ArrayList();
                // Flattens the reordered rows back into one list, which the second pass places in
                // order.
                foreach (ArrayList renderers1D in renderers2D)
                {
                    foreach (ITabRenderer renderer in renderers1D)
                    {
                        renderers2DTo1D.Add(renderer);
                    }
                }
                return renderers2DTo1D;
            }
            return null;
        }
    }
}
