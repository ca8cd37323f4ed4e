using Syncfusion.Drawing;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Helper;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
	//Class which includes all the theme renderer methods
	internal class XPToolBarThemeRenderer
	{
		#region Style Helper Methods

        /// <summary>
        /// To Draw the item hightlight background
        /// </summary>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
        /// <param name="backColor">BackColor</param>
		internal static void DrawMenuItemHighlightBackground( Graphics menuGraphics, Rectangle rect, Color backColor )
		{
			// Throws NullReferenceException rather than an argument exception; the check against
			// Rectangle.Empty compares all four fields, so a zero-size rectangle at a non-zero
			// location still passes.
			if ( menuGraphics == null || rect == Rectangle.Empty )  
				throw new NullReferenceException();

			// Fills the whole rectangle with no border; the brush is disposed as soon as the
			// single fill is done.
			using ( SolidBrush brush = new SolidBrush( backColor ) )
				menuGraphics.FillRectangle( brush, rect );
		}

        /// <summary>
        /// To Draw the menu column
        /// </summary>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
        /// <param name="isRTL">IsRTL</param>
        /// <param name="backColor">BackColor</param>
		internal static void DrawMenuColumn( Graphics menuGraphics, Rectangle rect, bool isRTL, Color backColor )
		{
			// Same guard as the highlight method: a null Graphics or a rectangle equal to
			// Rectangle.Empty throws before any drawing.
			if ( menuGraphics == null || rect == Rectangle.Empty )
				throw new NullReferenceException();

		
			// The column is a plain fill of the whole rectangle in the given color.
			using( Brush brush = new SolidBrush( backColor ) )
				menuGraphics.FillRectangle( brush, rect );
		}

        /// <summary>
        /// To draw the item which is checked
        /// </summary>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
        /// <param name="bDrawCheckmark">bDrawCheckmark</param>
        /// <param name="hover">Hover</param>
        /// <param name="xpToolBar">XPToolBar</param>
		internal static void DrawMenuChecked( Graphics menuGraphics, Rectangle rect, 
													bool bDrawCheckmark, bool hover, XPToolBar xpToolBar )
		{
			// Rejects a null Graphics or an all-zero rectangle before any colors are read from the
			// toolbar.
			if ( menuGraphics == null || rect == Rectangle.Empty )
				throw new NullReferenceException();

			// The check box is drawn inside a smaller copy of rect, so the caller's rectangle
			// stays unchanged for placing the glyph further down.
			Rectangle r = rect;
			// Inflate(-1,-1) pulls every edge in by one pixel, then width loses two more and
			// height one more; a 20x20 rect at (0,0) becomes (1,1,16,17).
			r.Inflate( -1, -1 ); r.Width -= 2; r.Height -= 1;
			// Normal-state fill, border and tick colors all come from the toolbar theme's
			// BarItemToolBarStyle.
			Brush backBrush = new SolidBrush( xpToolBar.ThemeStyle.BarItemToolBarStyle.BackColor );
			Pen borderPen = new Pen( xpToolBar.ThemeStyle.BarItemToolBarStyle.TickBorderColor );
			Brush checkBrush = new SolidBrush( xpToolBar.ThemeStyle.BarItemToolBarStyle.TickColor ); 
			// On hover all three drawing objects are replaced by their hover counterparts, so
			// fill, border and tick switch together.
			if( hover )
			{
				backBrush = new SolidBrush( xpToolBar.ThemeStyle.BarItemToolBarStyle.HoverBackColor );
				borderPen = new Pen( xpToolBar.ThemeStyle.BarItemToolBarStyle.HoverTickBorderColor );
				checkBrush = new SolidBrush( xpToolBar.ThemeStyle.BarItemToolBarStyle.HoverTickColor );
			}
			// The fill comes before the border so the border line is drawn on top of the
			// background.
			using ( backBrush )
				menuGraphics.FillRectangle( backBrush, r );
			// The current smoothing mode is kept so it can be put back at the end; the border and
			// tick glyph are drawn anti-aliased.
			SmoothingMode oldSmoothMode = menuGraphics.SmoothingMode;
		    menuGraphics.SmoothingMode = SmoothingMode.AntiAlias;
			using ( borderPen )
				menuGraphics.DrawRectangle( borderPen, r );
			// Without bDrawCheckmark only the filled, framed box is drawn.
			if( bDrawCheckmark )
			{
				 // The tick is a glyph from the first icon font family at 10 points rather than a
				 // drawn path.
				 Font checkFont=new Font(IconFontHelper.FontFamilies[0], 10f, FontStyle.Regular); 

				// The glyph is placed 3 px right and 4 px down from the original rect, not from
				// the shrunken box.
				using ( checkBrush )
                     menuGraphics.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.CheckMark), checkFont, checkBrush,
                        new PointF(rect.X + 3, rect.Y + 4));
			}
			// Puts back the smoothing mode saved before the border, so later drawing on the same
			// Graphics is unaffected.
			menuGraphics.SmoothingMode = oldSmoothMode;
        }

        /// <summary>
        /// To draw the bar item background
        /// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="drawItemInfo">DrawToolbarItemEventArgs</param>
		internal static void DrawBarItemBackground( BarItemRenderer barItemRenderer, DrawToolbarItemEventArgs drawItemInfo )
        {
            // For a text box item only the area behind the embedded text box is filled, in that
            // text box's own BackColor, so the fill matches the edit control.
            if (barItemRenderer is TextBoxBarItemRenderer)
            {
                using (SolidBrush brush = new SolidBrush((barItemRenderer as TextBoxBarItemRenderer).m_txtTextBox.BackColor))
                    drawItemInfo.Graphics.FillRectangle(brush, (barItemRenderer as TextBoxBarItemRenderer).GetBackTextBoxBounds(drawItemInfo.Bounds));
            }
            else
            {
                // Every other item fills its full bounds with the color XPToolBarStyleHelper picks
                // for the renderer.
                using (SolidBrush brush = new SolidBrush(XPToolBarStyleHelper.GetBarItemBackColor(barItemRenderer)))
                    drawItemInfo.Graphics.FillRectangle(brush, drawItemInfo.Bounds);
            }
		}

        /// <summary>
        /// To draw the ComboBox bar item background
        /// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="drawItemInfo">DrawToolbarItemEventArgs</param>
        /// <param name="minWidth">Minimum width</param>
		internal static void DrawComboBoxBarItemBackground( BarItemRenderer barItemRenderer, 
																DrawToolbarItemEventArgs drawItemInfo, int minWidth )
		{
			// Works on a copy of the bounds; the event args are not changed.
			Rectangle rect = drawItemInfo.Bounds;
			// When the item is wider than minWidth, the fill is limited to the right-hand minWidth
			// slice where the combo box sits.
			if( rect.Width > minWidth )
			{
				// Right-aligns the slice: bounds X=10, Width=150, minWidth=100 gives X=60,
				// Width=100, which becomes 97 after the 3 px trim below.
				rect.X += rect.Width - minWidth;
				rect.Width = minWidth;
				Rectangle comboRect = drawItemInfo.Bounds;
				comboRect.X += 3;
				comboRect.Width = comboRect.Width - rect.Width - 3;
			
			}
			// Always trims 3 px from the right, also when the item is no wider than minWidth.
			rect.Width -= 3;
            
            // An editable combo takes the back color of its text box; any other combo takes the
            // theme's ComboBoxBarItemToolBarStyle.BackColor.
            if (barItemRenderer is EditableComboRenderer)
            {
                using (SolidBrush backBrush = new SolidBrush((barItemRenderer as EditableComboRenderer).TextBox.BackColor))
                    drawItemInfo.Graphics.FillRectangle(backBrush, rect);
            }
            else
            {
                using (SolidBrush backBrush = new SolidBrush(barItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.BackColor))
                    drawItemInfo.Graphics.FillRectangle(backBrush, rect);
            }
		}

        /// <summary>
        /// To draw the bar item borders
        /// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="drawItemInfo">DrawToolbarItemEventArgs</param>
		internal static void DrawBarItemBorders( BarItemRenderer barItemRenderer, DrawToolbarItemEventArgs drawItemInfo )
		{
			// Copies the bounds so the shrinking below does not change the event args.
			Rectangle rect = drawItemInfo.Bounds;

			// To Fix the incorroutly draw the item, when highlight.
			if( barItemRenderer.HotTrack || barItemRenderer.Active || barItemRenderer.BarItem.Checked )
			{
				// A border is drawn only when the item is hot-tracked, active or checked and the
				// toolbar has ShowHighlightRectangle set; otherwise nothing is drawn.
				if( barItemRenderer.BarItem.XPToolBar.ShowHighlightRectangle )
				{
					// DrawRectangle strokes out to X+Width and Y+Height, so one pixel is taken off
					// each size to keep the right and bottom edges inside the bounds.
					rect.Width -= 1;
					rect.Height -= 1;
				    
                    // Text box items are framed around their text box area instead, trimmed by one
                    // pixel in the same way.
                    if( barItemRenderer is TextBoxBarItemRenderer )
                    {
                        rect = ( barItemRenderer as TextBoxBarItemRenderer ).GetBackTextBoxBounds( drawItemInfo.Bounds );
                        rect.Height-=1;
                        rect.Width-=1;
                    }

					// The border color depends on the renderer and comes from
					// XPToolBarStyleHelper.
					using( Pen borderPen = new Pen( XPToolBarStyleHelper.GetBarItemBorderColor( barItemRenderer ) ) )
						drawItemInfo.Graphics.DrawRectangle( borderPen, rect );
				}
			}
		}

        /// <summary>
        /// To draw the bar item interior
        /// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="dockState">CommandBarDockState</param>
        /// <param name="drawItemInfo">DrawToolbarItemEventArgs</param>
        /// <param name="largeIcons">LargeIcons</param>
		internal static void DrawBarItemInterior( BarItemRenderer barItemRenderer, CommandBarDockState dockState, 
													DrawToolbarItemEventArgs drawItemInfo, bool largeIcons)
		{
			// BarRenderer.ApplyTransform turns the interior bounds into the rectangle used for
			// laying out text and image for this dock state.
			Graphics graphics = drawItemInfo.Graphics;
			RectangleF rect = BarRenderer.ApplyTransform( graphics, dockState, drawItemInfo.BoundsInterior, true );
			// This call is made for its effect on the Graphics, which is why the transform is
			// reset once the content has been drawn.
			barItemRenderer.ApplyTransform( graphics, dockState, drawItemInfo.Bounds, true );

			// Combo renderers draw their label, button, arrow and value text in their own layout;
			// all other renderers go through DrawTextAndImage.
			if( barItemRenderer is ComboBoxItemRenderer )
				DrawComboBoxTextAndImage( barItemRenderer as ComboBoxItemRenderer, drawItemInfo.Graphics, rect );
			else
				// Now draw the text & image..
				DrawTextAndImage( drawItemInfo, rect, drawItemInfo.State, barItemRenderer, largeIcons, dockState );

			// Restore the graphics state to avoid clipping issues...
			graphics.ResetTransform();
		}

        /// <summary>
        /// To draw the ComboBox text & image
        /// </summary>
        /// <param name="comboBoxItemRenderer">ComboBoxItemRenderer</param>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rectTextAndImage">RectangleF</param>
        internal static void DrawComboBoxTextAndImage( ComboBoxItemRenderer comboBoxItemRenderer, Graphics menuGraphics, RectangleF rectTextAndImage )
		{
			// The label is drawn only when the renderer allows text and the item text is not
			// empty; the button, arrow and value below are drawn either way.
			if( comboBoxItemRenderer.ShouldDrawText() && comboBoxItemRenderer.BarItem.Text != string.Empty )
			{
				TextFormatFlags format = TextFormatFlags.Default;
				Rectangle rectText = Rectangle.Round( comboBoxItemRenderer.GetTextPosition( menuGraphics, 
					comboBoxItemRenderer.BarItem.Text , comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.Font,
					rectTextAndImage, format ) );

				// Determine the +height padding for text...
				int textHeightPadding = ( (int)rectTextAndImage.Height - rectText.Height ) / 2;
				
				//Workaround to fix SizeToFit.
				textHeightPadding++;
				
				// Centers the label vertically and moves it one extra pixel down: an area 22 px
				// high with text 14 px high gives (22-14)/2 = 4, plus 1, a 5 px offset.
				rectText.Offset( 0, textHeightPadding );
				// A label rectangle with no width or height is skipped.
				if( rectText.Width > 0 && rectText.Height > 0)
					DrawText( comboBoxItemRenderer, menuGraphics, comboBoxItemRenderer.BarItem.Text, 
						comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.Font,
						comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.ForeColor, Rectangle.Round( rectText ), format );
			}
			// The button background is filled before the arrow so the arrow glyph ends up on top.
			DrawComboButton( comboBoxItemRenderer, menuGraphics, comboBoxItemRenderer.DropDownButtonBounds );

			DrawComboButtonArrow( comboBoxItemRenderer, menuGraphics, comboBoxItemRenderer.DropDownButtonBounds );

			// The current text box value is drawn last, on one line and vertically centered in the
			// renderer's text area; the item is cast to ComboBoxBarItem for that value.
			DrawText( comboBoxItemRenderer, menuGraphics, ((comboBoxItemRenderer.BarItem as ComboBoxBarItem).TextBoxValue), 
						comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.ComboBoxBarItemToolBarStyle.Font, 
						comboBoxItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.ForeColor,
						comboBoxItemRenderer.GetTextAreaBounds(), (TextFormatFlags)((int)TextFormatFlags.SingleLine 
						| (int)TextFormatFlags.VerticalCenter) );

		}

        /// <summary>
        /// To Draw the text in the bar item
        /// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="itemGraphics">Graphics</param>
        /// <param name="text">string</param>
        /// <param name="textFont">Font</param>
        /// <param name="textColor">Color</param>
        /// <param name="rectText">RectangleF</param>
        /// <param name="format">TextFormatFlags</param>
        private static void DrawText(BarItemRenderer barItemRenderer, Graphics itemGraphics, string text, Font textFont, Color textColor, RectangleF rectText, TextFormatFlags format)
        {
            // Works in whole pixels, since TextRenderer takes an integer Rectangle.
            Rectangle rect = Rectangle.Round(rectText);
            
            // For a multi-line parent item, format is replaced by WordBreak alone, so any flags
            // passed in such as EndEllipsis, HidePrefix or RightToLeft are dropped.
            if (barItemRenderer.BarItem != null && barItemRenderer.BarItem is ParentBarItem && (barItemRenderer.BarItem as ParentBarItem).MultiLine == true)
            {
                format = TextFormatFlags.WordBreak;
            }

            int lineHeight = barItemRenderer.MeasureText(itemGraphics, textFont, text, format).Height;
            Size textSizeVertical = new Size(lineHeight, lineHeight * barItemRenderer.BarItem.Text.Length);

            // The TextRendererDC wraps the Graphics so that TextRenderer.DrawText can draw on it;
            // it is disposed once the text is drawn.
            using (Syncfusion.Drawing.TextRendererDC textRendererDC = new Syncfusion.Drawing.TextRendererDC(itemGraphics))
            {
                // Parent items are drawn according to their orientation; all other items go
                // straight to TextRenderer at the end.
                if (barItemRenderer.BarItem != null && barItemRenderer.BarItem is ParentBarItem)
                {
                    //312443 - Text getting clipped in vertical menu and parent Barbar item
                    if ((barItemRenderer.BarItem as ParentBarItem).Orientation == Orientation.Horizontal)
                    {
                        // Multi-line parent items whose text is longer than 15 characters are
                        // nudged 3 px right and 3 px down.
                        if ((barItemRenderer.BarItem as ParentBarItem).MultiLine && (barItemRenderer.BarItem as ParentBarItem).Text.Length > 15)
                        {
                            rect.Y = rect.Y + 3;
                            rect.X = rect.X + 3;
                        }
                        // With UseGDIDrawing the text goes through TextRenderer and honors the
                        // format flags; otherwise Graphics.DrawString draws BarItem.Text into the
                        // rectangle without those flags.
                        if ((barItemRenderer.BarItem as ParentBarItem).UseGDIDrawing)
                        {
                            TextRenderer.DrawText(textRendererDC, text, textFont, rect, textColor, format);
                        }
                        else
                        {
                            using (SolidBrush brush = new SolidBrush(textColor))
                            {
                                itemGraphics.DrawString(barItemRenderer.BarItem.Text, textFont, brush, rect);
                            }
                        }
                    }
                    else if ((barItemRenderer.BarItem as ParentBarItem).Orientation == Orientation.Vertical)
                    {
                        // Moves the origin to the bottom-left of the rectangle, 5 px in from each
                        // side, so the rotated text starts at the bottom.
                        itemGraphics.TranslateTransform(rect.X + 5, rect.Bottom - 5);
                        // A 270-degree rotation makes the text run from bottom to top along the
                        // vertical item.
                        itemGraphics.RotateTransform(270);
                        StringFormat stringFormat = new StringFormat();
                        // Shows the hotkey prefix, so an ampersand in the text is drawn as an
                        // underline under the next character.
                        stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
                        using (SolidBrush brush = new SolidBrush(textColor))
                        {
                            itemGraphics.DrawString(text, textFont, brush, 0, 0, stringFormat);
                        }
                        // ResetTransform clears the whole transform, including any transform that
                        // was set before this method was called, not just the rotation.
                        itemGraphics.ResetTransform();
                    }
                }
                else if (barItemRenderer.BarItem != null)
                    TextRenderer.DrawText(textRendererDC, text, textFont, rect, textColor, format);
            }
		}

        /// <summary>
        /// To Draw the ComboBox bar item borders
        /// </summary>
        /// <param name="comboBoxItemRenderer">ComboBoxItemRenderer</param>
        /// <param name="state">ItemState</param>
        /// <param name="drawItemInfo">DrawToolbarItemEventArgs</param>
        /// <param name="minWidth">Minimum width</param>
		internal static void DrawComboBoxBarItemBorders( ComboBoxItemRenderer comboBoxItemRenderer, ItemState state, DrawToolbarItemEventArgs drawItemInfo, int minWidth )
		{
			// The frame covers the right-hand minWidth part of the bounds, matching the slice the
			// combo background fills.
			Rectangle rect = drawItemInfo.Bounds;
			rect.Width = minWidth;
			// Right-aligns the frame: bounds X=0, Width=150, minWidth=100 gives X=50.
			rect.X = rect.X + ( drawItemInfo.Bounds.Width - rect.Width );
			// Trims 4 px from the width (the background trims 3) and 1 px from the height, since
			// DrawRectangle draws one pixel past Width and Height.
			rect.Width -= 4;
			rect.Height -= 1;

			// The frame color depends on the item state and comes from XPToolBarStyleHelper.
			using( Pen borderPen = new Pen( XPToolBarStyleHelper.GetComboBoxBorderColor( comboBoxItemRenderer, state ) ) )
				drawItemInfo.Graphics.DrawRectangle( borderPen, rect );
		}

        /// <summary>
        /// To draw the ComboBox item button
        /// </summary>
        /// <param name="comboBoxItemRenderer">ComboBoxItemRenderer</param>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
		internal static void DrawComboButton( ComboBoxItemRenderer comboBoxItemRenderer, Graphics menuGraphics, Rectangle rect )
		{
			// The fill starts one pixel to the right and is one pixel narrower, so the left edge
			// of the button rectangle is not painted over.
			rect.X += 1;
			rect.Width -= 1;
			using ( Brush backBrush = new SolidBrush( XPToolBarStyleHelper.GetComboBoxBarItemBackColor( comboBoxItemRenderer) )  )
				menuGraphics.FillRectangle( backBrush, rect );
		}

        /// <summary>
        /// To draw the combo button
        /// </summary>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
        /// <param name="buttonState">ButtonState</param>
        /// <param name="bDroppedDown">bDroppedDown</param>
        /// <param name="bSelected">bSelected</param>
        /// <param name="bRTL">bRTL</param>
        /// <param name="toolBar">PopupMenu</param>
		internal static void DrawComboButton( Graphics menuGraphics, Rectangle rect,  
												ButtonState buttonState, bool bDroppedDown, 
												bool bSelected, bool bRTL, PopupMenu toolBar )
		{
			// A null Graphics or an all-zero rectangle throws before anything is drawn.
			if ( menuGraphics == null || rect == Rectangle.Empty )  
				throw new NullReferenceException();

			// outerRect grows by one pixel on every side and then loses one pixel of width and
			// height; (10,10,16,20) becomes (9,9,17,21).
			Rectangle outerRect = rect;
			outerRect.Inflate( 1, 1); outerRect.Width -= 1; outerRect.Height -= 1;

			// The pressed background is painted first when the list is dropped down, so the button
			// fill and border below are drawn over it where they overlap.
			if ( bDroppedDown )
				DrawComboButtonPopup( menuGraphics, outerRect, bRTL, toolBar );

			// Fill, border and arrow colors all come from PopupMenuStyleHelper and depend on
			// whether the item is selected and on the button state.
			using( Brush backBrush = new SolidBrush( PopupMenuStyleHelper.GetComboBoxBackColor( toolBar, bSelected, buttonState) ) )
				menuGraphics.FillRectangle( backBrush, rect );
			using( Pen borderPen = new Pen( PopupMenuStyleHelper.GetComboBoxBorderColor( toolBar, bSelected, buttonState) ) )
				menuGraphics.DrawRectangle( borderPen, rect );

			// This overload returns the points of the arrow outline for the button rectangle.
			Point[] pts = ComboBoxItemRenderer.GetDropDownBorderBounds( rect );

			// The points are turned into a path and then a region so the arrow is filled as one
			// solid shape; the region and path are disposed after the fill.
			GraphicsPath path = new GraphicsPath();
			path.AddLines( pts );
			using( Brush arrowBrush = new SolidBrush( PopupMenuStyleHelper.GetArrowColor( toolBar, bSelected, buttonState) ) )
			{
				Region region = new Region(path);
				menuGraphics.FillRegion( arrowBrush, region );
				region.Dispose();
				path.Dispose();
			}
		}

        /// <summary>
        /// To Draw the combo button popup
        /// </summary>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">rectangle</param>
        /// <param name="bRTL">bRTL</param>
        /// <param name="toolBar">PopupMenu</param>
		private static void DrawComboButtonPopup( Graphics menuGraphics, Rectangle rect, bool bRTL, PopupMenu toolBar )
		{
			// The pressed area starts 2 px right of the outer rectangle and is one pixel taller.
			rect.X += 2; rect.Height += 1;

			// Both halves use the same PressedArrowBackColor; each is Height/2 tall, so with an
			// odd height such as 21 the two 10-row bands leave the last row unfilled.
			Rectangle topRect = new Rectangle( rect.X, rect.Y, rect.Width, rect.Height / 2);
			using( SolidBrush sb = new SolidBrush(toolBar.ThemeStyle.ComboBoxBarItemStyle.PressedArrowBackColor) )
				menuGraphics.FillRectangle( sb, topRect);

			Rectangle bottomRect = new Rectangle( rect.X, rect.Y + rect.Height / 2, rect.Width, rect.Height / 2 );
			using( SolidBrush sb = new SolidBrush(toolBar.ThemeStyle.ComboBoxBarItemStyle.PressedArrowBackColor) )
				menuGraphics.FillRectangle( sb, bottomRect);
		}

        /// <summary>
        /// To draw the combo box button arrow
        /// </summary>
        /// <param name="comboBoxItemRenderer">ComboBoxItemRenderer</param>
        /// <param name="g">Graphics</param>
        /// <param name="rect">Rectangle</param>
        internal static void DrawComboButtonArrow( ComboBoxItemRenderer comboBoxItemRenderer, Graphics g, Rectangle rect )
		{
			Rectangle arrowRect = ComboBoxItemRenderer.GetDropDownBorderBounds( comboBoxItemRenderer.BarItem.ResizeGlyphToFit, rect );
			// The arrow is a glyph from the first icon font family at 6 points.
			Font arrowFont = new Font(IconFontHelper.FontFamilies[0], 6f, FontStyle.Regular);
            
			// The glyph is drawn 2 px right and 6 px down from the button rectangle, in the arrow
			// color XPToolBarStyleHelper returns for this renderer.
			using( Brush arrowBrush = new SolidBrush( XPToolBarStyleHelper.GetComboBoxArrowColor( comboBoxItemRenderer ) ) )
                g.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.ExpandRightDouble), arrowFont, arrowBrush,
                    new PointF(rect.X + 2, rect.Y + 6));          
        }

		#endregion

		#region Drawing Grid Methods

        /// <summary>
        /// Apply the styles for all cells in control
        /// </summary>
        /// <param name="rowIndex">Rowindex</param>
        /// <param name="colIndex">Columnindex</param>
        /// <param name="style">GridStyleInfo</param>
        /// <param name="menuGridControlBase">MenuGridControlBase</param>
        /// <returns>boolean value</returns>
		internal static bool OnApplyCellStyle( int rowIndex, int colIndex, GridStyleInfo style, MenuGridControlBase menuGridControlBase )
		{
			// Returns true when a branch below has set something on the style; row 0 returns false
			// and leaves the style alone.
			bool maxReached = false;
								
			if ( rowIndex == 0 )
				return maxReached;

			bool isRTL = menuGridControlBase.IsRightToLeft();
			BarItem barItem=null;
			// Rows from 1 up map to parentItem.Items[rowIndex - 1], so row 1 is the first item;
			// for row -1 barItem stays null.
			if (rowIndex > 0)
				barItem = menuGridControlBase.parentItem.Items[rowIndex - 1];

			// Each item row first gets the item's fill color; later branches may set it again.
			if(barItem!=null)
				style.Interior=PopupMenuStyleHelper.GetFillColor(menuGridControlBase,barItem);

			// Row -1 with a real column sets the style for a whole column: the cell type for
			// columns 1 to 4, and nothing for any other column.
			if(rowIndex == -1 && colIndex != -1)
			{
				if (colIndex == 1 )
				{
					style.CellType = "IconCell";
					style.Interior = PopupMenuStyleHelper.GetIconBrush(menuGridControlBase);
					maxReached = true;
				}
				else if(colIndex == 2 )
				{
					style.CellType = "MenuTextCell";
					maxReached = true;
				}
				else if(colIndex == 3 )
				{
					// The shortcut column aligns to the far side of the reading direction: right
					// normally, left when right-to-left.
					style.HorizontalAlignment = isRTL ? GridHorizontalAlignment.Left : GridHorizontalAlignment.Right;
					style.CellType = "ShortcutCell";
					maxReached = true;
				}
				else if (colIndex == 4 )
				{
					style.CellType = "MenuGlyphCell";
					maxReached = true;
				}
			}
			else if(colIndex == -1 && rowIndex != -1)
			{
				// Column -1 sets the style for a whole item row; a StaticBarItem row is always
				// disabled and uses the normal fore color.
				if(barItem is StaticBarItem)
				{
					style.Enabled=false;
					maxReached = true;
					style.TextColor=PopupMenuStyleHelper.GetForeColor(menuGridControlBase,barItem,false);
				}
				else
				{
					// Other rows take their font from PopupMenuStyleHelper before their color and
					// enabled state are decided.
					style.Font = new GridFontInfo( PopupMenuStyleHelper.GetFontInfo( menuGridControlBase, barItem ) );
				
					// Rows the menu says should not be drawn enabled are disabled and report true;
					// enabled rows get the normal fore color but do not yet report true.
					if( !menuGridControlBase.ShouldDrawEnabled(barItem,true))
					{
						style.Enabled=false;
						style.TextColor=PopupMenuStyleHelper.GetForeColor(menuGridControlBase,barItem,false);
						maxReached = true;
					}
					else
						style.TextColor=PopupMenuStyleHelper.GetForeColor(menuGridControlBase,barItem,false);		
				
					// The highlighted row gets the fill again, reports true, and gets the
					// highlighted fore color only when the item is enabled.
					if(menuGridControlBase.HighlightRange.Top==rowIndex)
					{
						style.Interior=PopupMenuStyleHelper.GetFillColor(menuGridControlBase,barItem);
						maxReached = true;
						
						if(barItem.Enabled)
							style.TextColor=PopupMenuStyleHelper.GetForeColor(menuGridControlBase,barItem,true);

					}
				}
			}
			else if( colIndex != -1 && rowIndex != -1 )
			{
				// Reaching this point means rowIndex is not 0 or -1, so for any row from 1 up
				// barItem is taken from the item list.
				bool bHasText=barItem.Text.Length>0;

				switch( colIndex )
				{
					// Column 1 holds the check state as 1 or 0; the " " set first is always
					// overwritten.
					case 1:
						style.CellValue = " ";
							if(barItem.Checked)
								style.CellValue=1;
					    else
								style.CellValue=0;

						// Items painted as TextOnlyInMenus get image index -1, so no icon appears
						// in the menu.
						style.ImageIndex = barItem.PaintStyle == PaintStyle.TextOnlyInMenus ? -1 : barItem.ImageIndex;
                        break;

					case 2:
						// Column 2 holds the item text; the hotkey underline is shown when either
						// HintViaHotKeyPrefix or ShowMnemonicUnderlinesAlways is set.
						style.CellValue = barItem.Text;
						style.HotkeyPrefix = barItem.HintViaHotKeyPrefix || 
							barItem.ShowMnemonicUnderlinesAlways ? System.Drawing.Text.HotkeyPrefix.Show : System.Drawing.Text.HotkeyPrefix.Hide;

						if(barItem!=null)
						style.SetValue( GridStyleInfoStore.HorizontalAlignmentProperty,(int)barItem.TextAlignment);
						style.Font = new GridFontInfo( PopupMenuStyleHelper.GetFontInfo( menuGridControlBase, barItem ) );

						// Custom colors and font are applied after the default font, so an item's
						// CustomTextFont overrides it.
						SetTextColorAndFontOnStyle( barItem, style,menuGridControlBase );

						// A cell whose text is exactly "-" becomes a separator cell; other text
						// cells get 2 px top and 3 px bottom margins.
						if( style.CellValue.ToString() == "-" )
							style.CellType = "SeparatorCell";
						else
						{
							style.BorderMargins.Top=2;
							style.BorderMargins.Bottom=3;
						}
						// Items with no text are passed to CellRequiresControl; its return value
						// is not used here.
						if(!bHasText)
							menuGridControlBase.CellRequiresControl(style,barItem);
						break;

					case 3:
						// The shortcut text is filled in only when the cell does not need a hosted
						// control and the item is not a StaticBarItem.
						if( !menuGridControlBase.CellRequiresControl( style, barItem ) && ( !( barItem is StaticBarItem ) ) )
						{
							System.Windows.Forms.Shortcut command = barItem.Shortcut;
							style.CellValue = barItem.ShortcutText;
							style.HorizontalAlignment = GridHorizontalAlignment.Right;
							SetTextColorAndFontOnStyle( barItem, style,menuGridControlBase );
						}
						break;

					case 4:
						// Column 4 is 1 for parent and drop-down items, which have a sub-level,
						// and 0 for all others.
						style.CellValue = (barItem is ParentBarItem || barItem is DropDownBarItem) ? 1 : 0;
						break;
				}
			
				// Any cell with a real row and column reports true, including columns that no case
				// handles.
				maxReached = true;
			}

			return maxReached;		
              
        }

        /// <summary>
        /// To set the text color and font on the style
        /// </summary>
        /// <param name="BarItem">BarItem</param>
        /// <param name="Style">GridStyleInfo</param>
        /// <param name="menuGridControlBase">MenuGridControlBase</param>

		private static void SetTextColorAndFontOnStyle( BarItem BarItem, GridStyleInfo Style,
			MenuGridControlBase menuGridControlBase )
		{
		  // A null item leaves the style unchanged.
		  if(BarItem!=null)
		  {

			  // A custom font, when set, replaces whatever font the style already has.
			  if(BarItem.CustomTextFont !=null)
						Style.Font=new GridFontInfo(BarItem.CustomTextFont);

					// Color.Empty means no custom color: enabled items take the normal color when
					// not selected and the active color when selected, and disabled items take the
					// disabled color.
					if(BarItem.Enabled==true)
					{
			  if(BarItem.CustomNormalTextColor!=Color.Empty && menuGridControlBase.SelectedItem!=BarItem)
					   Style.TextColor=BarItem.CustomNormalTextColor;
				else if(BarItem.CustomActiveTextColor!=Color.Empty && menuGridControlBase.SelectedItem==BarItem)
						   Style.TextColor=BarItem.CustomActiveTextColor;
					}
				else if(BarItem.CustomDisabledTextColor!=Color.Empty)
						  Style.TextColor=BarItem.CustomDisabledTextColor;
		  }
		}
		#endregion

        /// <summary>
        /// To draw the menu item border
        /// </summary>
        /// <param name="grp">Graphics</param>
        /// <param name="color">Color</param>
        /// <param name="selectedCellsBounds">Rectangle</param>
		internal static void DrawMenuItemBorder( Graphics grp, Color color, Rectangle selectedCellsBounds)
		{
			// Outlines the selected cells with a one-pixel pen; DrawRectangle reaches one pixel
			// past Width and Height.
			using(Pen pensel=new Pen(color))
				grp.DrawRectangle(pensel, selectedCellsBounds );
		}

		#region Drawing BarItem Methods

		/// <summary>
		/// Draw the Image and Text element of the BarItem.
		/// </summary>
		/// <param name="drawItemInfo">Draw tool bar item eventargs information.</param>
		/// <param name="rectTextAndImage">Area available for the text and image.</param>
		/// <param name="state">Draw state of the item.</param>
		/// <param name="barItemRenderer">BarItemRenderer</param>
		/// <param name="largeIcons">LargeIcons</param>
		/// <param name="dockState">CommandBarDockState</param>
        private static void DrawTextAndImage(DrawToolbarItemEventArgs drawItemInfo, RectangleF rectTextAndImage, 
		                                             DrawItemState state, BarItemRenderer barItemRenderer, bool largeIcons,
		                                             CommandBarDockState dockState)
		{
			//Do not draw text and image if the available width and height is lessthan zero.
			if( rectTextAndImage.Width <= 0f ||  rectTextAndImage.Height <= 0f )
				return;

			// largeIcons chooses between the large and the small image list of the item.
			IList imageList = barItemRenderer.BarItem.GetImageListInternal( largeIcons );
		    bool shouldDrawImage = barItemRenderer.ShouldDrawImage();
			// Images are drawn normally only when the Disabled flag is absent from the state; any
			// set Disabled bit sends the image down the disabled path below.
			bool shouldDrawImageNormally = ( state & DrawItemState.Disabled ) <= 0;
			bool isRTL = barItemRenderer.IsRTL;
			ImageExt image=null;
			bool isImageDispose = false;
			Size szImage = Size.Empty;
            

            // The format is built up from flags; RightToLeft is added when the owning toolbar is
            // right-to-left.
            TextFormatFlags format = TextFormatFlags.Default;

            if (barItemRenderer.BarItem.XPToolBar != null && RightToLeft.Yes == barItemRenderer.BarItem.XPToolBar.RightToLeft)
                format |= TextFormatFlags.RightToLeft;

			// With no usable image (images off, bad index, no list or the index past its end) and
			// no direct Image, the text is centered horizontally.
			if( ( !shouldDrawImage ||
				barItemRenderer.BarItem.ImageIndex < 0 ||
				imageList == null ||
				imageList.Count <= barItemRenderer.BarItem.ImageIndex ) &&
				barItemRenderer.BarItem.Image == null )
			{
				format |= TextFormatFlags.HorizontalCenter;
			}
			else if (dockState == CommandBarDockState.Left || dockState == CommandBarDockState.Right)
			{
				// In a left or right dock with text below the image, the text is centered and sent
				// to the bottom of the area.
				if (barItemRenderer.DrawTextBelowImage)
				{
					format |= TextFormatFlags.HorizontalCenter;
					format |= TextFormatFlags.Bottom;
				}
			}

			 // Text Alignment
            RectangleF rectText = barItemRenderer.GetTextPosition(drawItemInfo.Graphics, barItemRenderer.BarItem.Text, 
                barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.Font, rectTextAndImage, format);

			// If the measured text is wider than the area, the text rectangle falls back to the
			// whole renderer bounds and the format is rebuilt from scratch with the same rules.
			Size tsize=barItemRenderer.MeasureText(drawItemInfo.Graphics, barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.Font, barItemRenderer.BarItem.Text, format);
			if(rectTextAndImage.Width < tsize.Width)
			{
				rectText=barItemRenderer.Bounds;
				format=TextFormatFlags.Default;

				if (barItemRenderer.BarItem.XPToolBar != null && RightToLeft.Yes == barItemRenderer.BarItem.XPToolBar.RightToLeft)
					format |= TextFormatFlags.RightToLeft;

				if( ( !shouldDrawImage ||
					barItemRenderer.BarItem.ImageIndex < 0 ||
					imageList == null ||
					imageList.Count <= barItemRenderer.BarItem.ImageIndex ) &&
					barItemRenderer.BarItem.Image == null )
				{
					format |= TextFormatFlags.HorizontalCenter;
				}
				else if (dockState == CommandBarDockState.Left || dockState == CommandBarDockState.Right)
				{
					if (barItemRenderer.DrawTextBelowImage)
					{
						format |= TextFormatFlags.HorizontalCenter;
						format |= TextFormatFlags.Bottom;
						// In the text-below-image case the fallback rectangle also loses 5 px of
						// height.
						rectText.Height-=5;
					}
				}
				
			}
			// Items that are not SizeToFit and have no ImageIndex place their text over the full
			// bounds, vertically centered; this is checked after the width fallback and overrides
			// it.
			if(!(barItemRenderer.BarItem.SizeToFit) && barItemRenderer.BarItem.ImageIndex<0)
			{
				rectText=barItemRenderer.Bounds;
				format=TextFormatFlags.VerticalCenter;

				if (barItemRenderer.BarItem.XPToolBar != null && RightToLeft.Yes == barItemRenderer.BarItem.XPToolBar.RightToLeft)
					format |= TextFormatFlags.RightToLeft;

				if( ( !shouldDrawImage ||
					barItemRenderer.BarItem.ImageIndex < 0 ||
					imageList == null ||
					imageList.Count <= barItemRenderer.BarItem.ImageIndex ) &&
					barItemRenderer.BarItem.Image == null )
				{
					format |= TextFormatFlags.HorizontalCenter;
				}
				else if (dockState == CommandBarDockState.Left || dockState == CommandBarDockState.Right)
				{
					if (barItemRenderer.DrawTextBelowImage)
					{
						format |= TextFormatFlags.HorizontalCenter;
						format |= TextFormatFlags.Bottom;
					}
				}
			}


            // When images are allowed, BarItem.Image is used first with the item's ImageSize; only
            // without it is the image taken from the list.
            if (shouldDrawImage)
            {
                if (barItemRenderer.BarItem.Image != null)
                {
                    image = barItemRenderer.BarItem.Image;
                    szImage = barItemRenderer.BarItem.ImageSize;
                }
                else
                {

				int imageIndex = barItemRenderer.BarItem.ImageIndex;
                if( imageList != null )
                {
                    if( imageIndex >= 0 && imageIndex < imageList.Count )
                    {
                        // A list image is wrapped in a new ImageExt with the item's transparent
                        // color and marked for disposal, since this method created it.
                        image = new ImageExt( imageList[ imageIndex ] as Image );
						image.ImageTransparentColor = barItemRenderer.BarItem.ImageTransparentColor;
                        isImageDispose=true;
                    }

                    // The size comes from the item's image size whenever a list exists, even if
                    // the index is out of range and no image was picked.
                    szImage = barItemRenderer.BarItem.GetImageSizeInternal( largeIcons );
                        }

					switch (dockState)
					{
						case CommandBarDockState.Left:
						case CommandBarDockState.Right:
							break;
						default:
							szImage = new System.Drawing.Size(szImage.Width, szImage.Height);
							break;
					}


					// In touch mode a list image grows by 5 px each way, so 16x16 becomes 21x21; a
					// direct BarItem.Image keeps its ImageSize.
					if (barItemRenderer.BarItem.EnableTouchMode)
						szImage = new System.Drawing.Size(szImage.Width + 5, szImage.Height + 5);
					else
						szImage = new System.Drawing.Size(szImage.Width, szImage.Height);
				}
			}

			// Image placement and the disabled and normal image drawing run only when some image
			// was found.
			if( image != null )
			{
				// The image starts at the top-left corner of the text and image area.
				RectangleF rectImage = new RectangleF( 
												new PointF( rectTextAndImage.Left, rectTextAndImage.Top ),
												szImage );

				// In a side dock with text below the image, the image is centered horizontally and
				// the text is not shifted.
				if ((dockState == CommandBarDockState.Left || dockState == CommandBarDockState.Right) && barItemRenderer.DrawTextBelowImage)
				{
					if( rectTextAndImage.Width > rectImage.Width )
						rectImage.Offset( (rectTextAndImage.Width - rectImage.Width)/2, 0 );
				}
				else
				{
					// Otherwise the image is centered vertically (area height 24 with a 16 px
					// image gives a 4 px offset) and the text moves right by the image width plus
					// ImageTextPadding.
					if( rectTextAndImage.Height > rectImage.Height )
						rectImage.Offset( 0, ( rectTextAndImage.Height - rectImage.Height ) / 2 );
				rectText.Offset( rectImage.Width+ BarItemRenderer.ImageTextPadding, 0 );
				}              

				

				// Unit offsets for the one-pixel nudge of a hot or pressed image; their signs are
				// set by mirroring and dock side below.
				int offsetXDirection = 1;
				int offsetYDirection = 1;
				bool bHighLightState = false;
				// Mirroring offsets are used only in left or right docks, and only when the item
				// draws mirrored or the renderer is right-to-left.
				bool shouldMirrorImage = ( barItemRenderer.BarItem.DrawImageMirrored | isRTL ) && (dockState == CommandBarDockState.Left || dockState == CommandBarDockState.Right);
				// This block handles disabled drawing; the normal image block further down runs
				// only when the Disabled flag is clear.
				if( !shouldDrawImageNormally )
 				{
					// Inside this block !shouldDrawImageNormally is true, so the first group
					// always holds and the test comes down to "not both hot-tracked and active, or
					// showing the drop-down".
					if( ( barItemRenderer.HotTrack || barItemRenderer.Active || !shouldDrawImageNormally) &&
						!( barItemRenderer.HotTrack && barItemRenderer.Active ) ||
						barItemRenderer.ShowingDropDown )
					{
						// Do the HighLight & Active movements
						if( barItemRenderer.HotTrack || barItemRenderer.ShowingDropDown ||
							!barItemRenderer.HotTrack && barItemRenderer.Active )
						{
							// Alter the state
							int offsetX = ( barItemRenderer.BarItem.DrawImageMirrored | isRTL ) ?
											-offsetXDirection : offsetXDirection;
							// The nudge is one pixel: X goes left when mirrored or RTL and right
							// otherwise, Y goes up in side docks and down otherwise.
							int offsetY = dockState == CommandBarDockState.Left || dockState == CommandBarDockState.Right ?
											-offsetYDirection : offsetYDirection;					
							bHighLightState = true;
							rectImage.Offset(offsetX, offsetY);
						}	
				
						// Saves the whole Graphics state and clears the transform so the image
						// rectangle can be mapped again; the state is restored after drawing.
						GraphicsState oldSmoothMode = drawItemInfo.Graphics.Save();
						drawItemInfo.Graphics.ResetTransform();	
						RectangleF rectImageNew = barItemRenderer.ApplyTransform(drawItemInfo.Graphics, dockState, rectImage, false);
						// The target rectangle uses the image's own pixel size, while the drawing
						// below uses szImage for the destination.
						Rectangle rectImageTemp = new Rectangle((int)rectImageNew.Left, (int)rectImageNew.Top, image.Width, image.Height);	
						// A mirrored, nudged image moves a further 2 px in X and 2 px in Y.
						if (shouldMirrorImage && bHighLightState)
						{
							rectImageTemp.X -= 2 * offsetXDirection;
							rectImageTemp.Y += 2 * offsetYDirection;
						}
						// CMirroredDrawer supplies a Graphics and bounds to draw into, mirrored
						// when the item draws its image mirrored; it is disposed at the end of the
						// block.
						using (CMirroredDrawer mirroredDrawer = new CMirroredDrawer(drawItemInfo.Graphics, rectImageTemp, barItemRenderer.BarItem.DrawImageMirrored))
						{
						Graphics menuGraphics = mirroredDrawer.VirtualGfx;
						Rectangle rect = mirroredDrawer.VirtualBounds;
						Rectangle destRect=new Rectangle( rect.Location, szImage );

						// For exactly DrawItemState.Disabled a disabled image from the list or
						// DisabledImage is tried first; only when neither exists is the normal
						// image drawn in disabled style.
						if (state == DrawItemState.Disabled)
						{
							if (!DrawDisabledImage( barItemRenderer, largeIcons, menuGraphics, destRect ) && image != null)
							{
								Rectangle r = new Rectangle(rect.Location, szImage);

								image.Draw(menuGraphics,r, System.Windows.Forms.DrawItemState.Disabled);	
							}
						}
						else if (state == DrawItemState.HotLight && barItemRenderer.BarItem.HighlightedImage != null)
						{
							bool isLargeIcons = barItemRenderer.BarItem.XPToolBar != null && barItemRenderer.BarItem.XPToolBar.LargeIcons;
							if (!barItemRenderer.BarItem.IsValidHighlightedImageIndex(isLargeIcons && barItemRenderer.BarItem.LargeImageList != null))
								DrawingUtils.DrawShadow(menuGraphics, image.GetImage(), rect.Left, rect.Top);
						}
						else
						{
							// Any other state draws the disabled rendering directly on the item
							// Graphics and then, unless the state is None, draws again in that
							// state.
							image.Draw(drawItemInfo.Graphics,destRect, System.Windows.Forms.DrawItemState.Disabled);
							if (state != DrawItemState.None)
								image.Draw(drawItemInfo.Graphics,destRect, state);
						}
						
						}	
						// Restores the transform and other settings saved before the disabled
						// drawing.
						drawItemInfo.Graphics.Restore( oldSmoothMode );
					}
				}

				// Lastly, specific states
				bHighLightState = false;

				// The normal path also saves and clears the Graphics state and maps the image
				// rectangle through the renderer transform.
				if( shouldDrawImageNormally )
				{
					GraphicsState oldSmoothMode = drawItemInfo.Graphics.Save();
					drawItemInfo.Graphics.ResetTransform();
					RectangleF rectImageNew = barItemRenderer.ApplyTransform( 
						drawItemInfo.Graphics, dockState, rectImage, false );
					// Only allow the Transform of any RTL - Mirroring
					Rectangle rectImageTemp = (image == null)?
						new Rectangle( (int)rectImageNew.X, (int)rectImageNew.Y, szImage.Width, szImage.Height ) :
						new Rectangle( (int)rectImageNew.X, (int)rectImageNew.Y, 
					                 barItemRenderer.BarItem.ImageSize.Width,
					                 barItemRenderer.BarItem.ImageSize.Height );
					                              

					if (shouldMirrorImage && bHighLightState)
					{
						rectImageTemp.X += offsetXDirection;
						rectImageTemp.Y -= 2 * offsetYDirection;
					}
					// Nothing is drawn for an empty size; a pressed or highlight image is tried
					// first, and the item's image is drawn only when none was drawn.
					if(szImage.Width > 0 && szImage.Height > 0)
					{
					using( CMirroredDrawer mirroredDrawer = new CMirroredDrawer( drawItemInfo.Graphics, rectImageTemp, barItemRenderer.BarItem.DrawImageMirrored ) )
					if( !DrawStateImage( barItemRenderer, largeIcons, mirroredDrawer.VirtualGfx,
						new Rectangle( mirroredDrawer.VirtualBounds.Location, szImage ), state) && image != null)
						image.Draw( mirroredDrawer.VirtualGfx, new Rectangle( mirroredDrawer.VirtualBounds.Location, szImage ), DrawItemState.None );
					}

					// Restores the Graphics state saved for the normal image drawing.
					drawItemInfo.Graphics.Restore( oldSmoothMode );
				}
			
				// Only the ImageExt built from the image list is disposed; a BarItem.Image belongs
				// to the item and is left alone.
				if (image != null &isImageDispose)
					image.Dispose();
			
			}

			// Lastly draw text...
			if( barItemRenderer.ShouldDrawText() )
			{
				// Text is cut with an ellipsis when it does not fit; the prefix character is
				// hidden unless mnemonics are always shown.
				TextFormatFlags textFormat = format | TextFormatFlags.EndEllipsis;

                // Setup whether to show mnemonics always (also used for tooltip text)...
                if (barItemRenderer.BarItem.ShowMnemonicUnderlinesAlways)
					textFormat &= ~TextFormatFlags.HidePrefix;
				else 
					textFormat |= TextFormatFlags.HidePrefix;


				System.Drawing.Drawing2D.GraphicsState gs = null;
				
				// Do not draw text if the available width and height is lessthan zero.
				if( rectText.Width > 0f &&  rectText.Height > 0f )
                    DrawText(barItemRenderer, drawItemInfo.Graphics, barItemRenderer.BarItem.Text, 
                        barItemRenderer.BarItem.XPToolBar.ThemeStyle.BarItemToolBarStyle.Font,
                        XPToolBarStyleHelper.GetBarItemForeColor(barItemRenderer), rectText, textFormat);
					
				if(gs!=null)
				    drawItemInfo.Graphics.Restore( gs );
			}

			

			// OfficeMenu DropDown ArrowButton
			if (barItemRenderer is DropDownBarItemRenderer && shouldDrawImageNormally)
			{
				// The drop-down arrow is drawn with the transform cleared and high-quality
				// smoothing; the saved state is restored after the glyph is drawn.
				GraphicsState oldSmoothMode = drawItemInfo.Graphics.Save();
				drawItemInfo.Graphics.ResetTransform();	
				drawItemInfo.Graphics.SmoothingMode = SmoothingMode.HighQuality ;

				// The bounds are transformed using the parent bar's Alignment rather than the
				// dockState passed in.
				RectangleF transformedBounds = barItemRenderer.ApplyTransform(drawItemInfo.Graphics, 
					barItemRenderer.parent.Alignment, barItemRenderer.Bounds, false );

				float arrowHeightPadding = 0;

				// The vertical padding is half the drop-down arrow height plus one, using the
				// size-to-fit variant when ResizeGlyphToFit is set.
				if(barItemRenderer.BarItem.ResizeGlyphToFit)
					arrowHeightPadding= ComboBoxItemRenderer.GetDropDownArrowHeight(
						barItemRenderer.BarItem.ResizeGlyphToFit, Rectangle.Ceiling(barItemRenderer.Bounds) )/2 + 1;
				else
					arrowHeightPadding = ComboBoxItemRenderer.GetDropDownArrowHeight()/2+ 1;
                double anArrowTopPadding =
                    Math.Ceiling(transformedBounds.Top + transformedBounds.Height/2 + arrowHeightPadding);

				// The arrow column sits at the left edge for RTL and otherwise 2 px in from the
				// right: Right 100 with a 12 px drop-down area gives X = 86.
				RectangleF rectDropArrow = transformedBounds;
					rectDropArrow.X = isRTL ?
					transformedBounds.Left : transformedBounds.Right - barItemRenderer.GetDropDownAreaWidth()-2;
				rectDropArrow.Width = barItemRenderer.GetDropDownAreaWidth();

                // A vertical parent item with ResizeGlyphToFit moves the arrow 5 px left and
                // widens it by a third of the text width.
                if (barItemRenderer.BarItem != null && barItemRenderer.BarItem is ParentBarItem && (barItemRenderer.BarItem as ParentBarItem).Orientation == Orientation.Vertical && barItemRenderer.BarItem.ResizeGlyphToFit == true)
                {
                    rectDropArrow.X = rectDropArrow.X - 5;
                    rectDropArrow.Width = barItemRenderer.GetDropDownAreaWidth() + barItemRenderer.szText.Width / 3;
                }

				Rectangle toggleBounds = ComboBoxItemRenderer.GetDropDownBorderBounds(
					barItemRenderer.BarItem.ResizeGlyphToFit, Rectangle.Ceiling(rectDropArrow) );

				// The arrow glyph comes from the first icon font family at 6 points, drawn 6 px
				// below the top of the arrow column in the item's fore color.
				Font arrowFont = new Font(IconFontHelper.FontFamilies[0], 6f, FontStyle.Regular);

				using( Brush anArrowBush = new SolidBrush(
						   XPToolBarStyleHelper.GetBarItemForeColor( barItemRenderer ) ) )
                    drawItemInfo.Graphics.DrawString(IconFontHelper.GetFontAsString(IconFontHelper.IconFont.ExpandRightDouble), arrowFont, anArrowBush,
                        new PointF(rectDropArrow.X, rectDropArrow.Y + 6));

                drawItemInfo.Graphics.Restore(oldSmoothMode);
            }
		}

		/// <summary>
		/// To Draw the disabled image when specified
		/// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="largeIcons">LargeIcons</param>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
		/// <returns>True if a disabled image was drawn.</returns>
		private static bool DrawDisabledImage( BarItemRenderer barItemRenderer, bool largeIcons, Graphics menuGraphics, Rectangle rect )
		{
			// Check whether the Disabled images are specified...
			IList disabledImageList = barItemRenderer.BarItem.GetDisabledImageListInternal( largeIcons );
			// A disabled image from the list is preferred when the list exists, the index is in
			// range and the entry is an Image.
			if( disabledImageList != null )
			{
				// Check whether the disabled image index is valid...
				int imageIndex = barItemRenderer.BarItem.DisabledImageIndex;
				if( imageIndex >= 0 && imageIndex < disabledImageList.Count )
				{
					// Draw it...
					Image image = disabledImageList[ imageIndex ] as Image;
					if( image != null )
					{
                        DrawingUtils.DrawImage(menuGraphics, image, rect.Left, rect.Top, rect.Width, rect.Height);

						return true;
					}
				}
			}
				
			// Check whether the specified...
			if( barItemRenderer.BarItem.DisabledImage != null)
			{
				// Next comes the item's own DisabledImage, drawn in the None state since it
				// already looks disabled.
				barItemRenderer.BarItem.DisabledImage.Draw(menuGraphics,rect, System.Windows.Forms.DrawItemState.None );
				return true;
			}
								
			// Returns false so the caller draws the normal image in disabled style instead.
			return false;
		}

		/// <summary>
		/// To Draw the state image
		/// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="largeIcons">LargeIcons</param>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
        /// <param name="state">DrawItemState</param>
		/// <returns>True if a state image was drawn.</returns>
		private static bool DrawStateImage( BarItemRenderer barItemRenderer,
										bool largeIcons, Graphics menuGraphics, Rectangle rect, DrawItemState state)
		{
			bool isDraw = false;
			// Only the HotLight state has state images; the pressed image is tried first and,
			// because || stops early, the highlight image is tried only if no pressed image was
			// drawn.
			if (state == DrawItemState.HotLight )
				isDraw = DrawPressedImage( barItemRenderer,largeIcons, menuGraphics, rect ) ||
							DrawHighlightImage( barItemRenderer, largeIcons, menuGraphics, rect);

			return isDraw;
		}

		/// <summary>
		/// Draw the pressed image.
		/// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="largeIcons">LargeIcons</param>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
		/// <returns>True if a pressed image was drawn.</returns>
		private static bool DrawPressedImage( BarItemRenderer barItemRenderer,
												 bool largeIcons, Graphics menuGraphics, Rectangle rect )
		{
			// Check whether the BarButton is pressed...
			if( barItemRenderer.Active )
			{
				// Get the PressedImageList from the BarItem...
				IList pressedImageList = barItemRenderer.BarItem.GetPressedImageListInternal( largeIcons );

				// Check whether the Pressed image index is valid...
				int pressedImageListIndex = barItemRenderer.BarItem.PressedImageIndex;

				// A pressed image is looked up only while the renderer is active; inactive items
				// always return false.
				return DrawImageInternal( menuGraphics, rect, pressedImageList, pressedImageListIndex );
			}

			return false;
		}

		/// <summary>
		/// To Draw the highlight image
		/// </summary>
        /// <param name="barItemRenderer">BarItemRenderer</param>
        /// <param name="largeIcons">LargeIcons</param>
        /// <param name="menuGraphics">Graphics</param>
        /// <param name="rect">Rectangle</param>
		/// <returns>True if a highlight image was drawn.</returns>
		private static bool DrawHighlightImage( BarItemRenderer barItemRenderer,
												  bool largeIcons, Graphics menuGraphics, Rectangle rect )
		{
			// Get the HighLight image lists from BarItem..
			IList highlightImageList = barItemRenderer.BarItem.GetHighlightImageListInternal( largeIcons );

			// Check whether highlighted image index is valid...
			int highlightImageIndex = barItemRenderer.BarItem.HighlightedImageIndex;
			// The highlight list entry is preferred; the separate HighlightedImage is the
			// fallback.
			if( DrawImageInternal( menuGraphics, rect, highlightImageList, highlightImageIndex ) )
				return true;
			else
			{
				// Check for HighLighted image
				if ( barItemRenderer.BarItem.HighlightedImage != null)
				{
					barItemRenderer.BarItem.HighlightedImage.Draw(menuGraphics, rect, System.Windows.Forms.DrawItemState.None );
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Shared lookup: a null list, an index outside 0..Count-1 or an entry that is not an Image
		/// returns false without drawing.
		/// </summary>
		private static bool DrawImageInternal( Graphics menuGraphics, Rectangle rectangle,
												  IList imagesList, int index )
		{
			bool isDrawn = false;
			// Check whether images list is not empty & index is valid...
			if( imagesList != null )
			{
				if( index >= 0 && index < imagesList.Count )
				{
					Image highLightedImage = imagesList[ index ] as Image;
					if( highLightedImage != null )
					{				 
                        DrawingUtils.DrawImage(menuGraphics, highLightedImage, rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
						isDrawn = true;
					}
				}
			}

			return isDrawn;
		}


		/// <summary>
		/// To Draw the seperator
		/// </summary>
		/// <param name="g">Graphics</param>
		/// <param name="fBounds">fBounds</param>
		/// <param name="rtl">rtl</param>
		/// <param name="toolBar">xp toolbar</param>
		internal static void DrawSeparator( Graphics g, RectangleF fBounds, bool rtl, XPToolBar toolBar)
		{			
		
			// The line spans the full height of the bounds, from Y to Bottom.
			float iYPoint = fBounds.Y;					
			float iHeight = fBounds.Bottom;

			// The line sits 3 px outside the bounds: past the right edge for RTL, before the left
			// edge otherwise, so Left 40 gives x = 37.
			float iXPoint = rtl ? fBounds.Right + 3  : fBounds.Left - 3;
			
			// Drawn with a one-pixel pen in the theme's separator color; the pen is disposed after
			// the line.
			using(Pen pen = new Pen(toolBar.ThemeStyle.BarItemToolBarStyle.SeparatorColor,1) )
				g.DrawLine(pen,iXPoint ,iYPoint, iXPoint ,iHeight);
		}


		#endregion

	}
}
