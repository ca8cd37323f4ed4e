/*
 * Static routines that paint bar manager toolbars, popup menus, combo box items and menu-grid
 * cells in the theme style. Colors and fonts come from the ThemeStyle of a PopupMenu or
 * BarManager, either read directly or through PopupMenuStyleHelper and BarManagerStyleHelper. For
 * a toolbar item, the background and border methods run, then DrawBarItemInterior hands off to
 * DrawTextAndImage or DrawComboBoxTextAndImage. Those in turn call DrawText and the image
 * fallbacks, which end in DrawImageInternal. OnApplyCellStyle maps each popup-menu row and column
 * to a grid cell style. The popup-menu methods that take a Rectangle throw NullReferenceException
 * for a null Graphics or an empty rectangle.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;

#pragma warning disable 0618
namespace Syncfusion.Windows.Forms.Tools.XPMenus {
	/// <summary>
	/// Provides methods for rendering bar manager items and popup menus
	/// in the theme style.
	/// </summary>
	/// <exclude/>
	internal class BarManagerThemeRenderer
	{
		/// <summary>
		/// Fills the whole item rectangle with the color the caller passes, so the caller chooses
		/// between highlight and normal colors.
		/// </summary>
		internal static void DrawMenuItemHighlightBackground(System.Drawing.Graphics menuGraphics, System.Drawing.Rectangle rect,System.Drawing.Color backColor)
		{
			// The guard compares against Rectangle.Empty only. A rectangle with zero width at a
			// non-origin position passes and simply paints nothing.
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
			

			//Draw the Highlight
			using (SolidBrush highlightBrush = new SolidBrush(backColor))
			{
				menuGraphics.FillRectangle(highlightBrush, rect);
			}
		}

		internal static void DrawMenuColumn(System.Drawing.Graphics menuGraphics, System.Drawing.Rectangle rect, bool isRTL, System.Drawing.Color backColor)
		{
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
		
			//Fill the column back color
			using (Brush columnBrush = new SolidBrush(backColor))
				menuGraphics.FillRectangle(columnBrush, rect);
			
		}

		/// <summary>
		/// Draws the check box frame for a checkable menu item. It shrinks the rectangle, fills it
		/// with the BarItemStyle back color, outlines it in the tick border color and, when
		/// requested, draws the check glyph. popupMenu must be non-null because its ThemeStyle is
		/// read before any branch.
		/// </summary>
		internal static void DrawMenuChecked(Graphics menuGraphics, Rectangle rect, bool bDrawCheckmark, PopupMenu popupMenu, bool hover)
		{
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
		
			//Draws the check menu graphic.
			Rectangle newRect = rect;
			// Worked example: rect (0,0,20,20) becomes (1,1,18,18) after Inflate, then (1,1,16,17)
			// after the trims. DrawRectangle reaches one pixel past the width and height, so the
			// outline ends at x 17 and y 18, inside the original bounds.
			newRect.Inflate(-1, -1);
			newRect.Width -= 2;
			newRect.Height -= 1;
					
			//Draw the line around the background
		
			Brush backBrush		=	new SolidBrush(popupMenu.ThemeStyle.BarItemStyle.BackColor);
			Pen	  borderPen		=	new Pen(popupMenu.ThemeStyle.BarItemStyle.TickBorderColor);
			Brush toggleBrush	=	new SolidBrush(popupMenu.ThemeStyle.BarItemStyle.TickColor);

			// Hovered items swap all three drawing objects for the hover colors of the same style.
			if(hover)
			{
				backBrush		=	new SolidBrush(popupMenu.ThemeStyle.BarItemStyle.HoverBackColor);
				borderPen		=	new Pen(popupMenu.ThemeStyle.BarItemStyle.HoverTickBorderColor);
				toggleBrush		=	new SolidBrush(popupMenu.ThemeStyle.BarItemStyle.HoverTickColor);
			}
			
			// The background is filled before anti-aliasing is switched on, so the fill keeps hard
			// edges. The finally block disposes the brush even if the fill throws.
			try
			{
				menuGraphics.FillRectangle(backBrush, newRect);
			}
			finally
			{
				if(backBrush != null)
				{
					backBrush.Dispose();
				}
			}
				
			// The caller's smoothing mode is saved here and restored at the end, so this method
			// leaves the shared Graphics as it found it.
			System.Drawing.Drawing2D.SmoothingMode previousMode = menuGraphics.SmoothingMode;
			menuGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; 

			using(borderPen)
			{
				menuGraphics.DrawRectangle(borderPen, newRect);
			}
			// The glyph comes from the first icon-font family at 10 points. It is placed relative
			// to the unshrunk rect, 3 pixels right and 4 down from its origin.
			if(bDrawCheckmark)
			{
				System.Drawing.Font iconFont = new System.Drawing.Font(Helper.IconFontHelper.FontFamilies[0], 10, FontStyle.Regular);
				try
				{
					menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.FontCheck11), iconFont, toggleBrush, new PointF( rect.X + 3, rect.Y + 4));
				}
				finally
				{
					if(toggleBrush != null)
					{
						toggleBrush.Dispose();
					}
				}
			}

			menuGraphics.SmoothingMode = previousMode; 
		}

		/// <summary>
		/// Paints a combo box inside a popup menu. When dropped down, it first paints a pressed
		/// background area. It then fills and outlines rect in colors that PopupMenuStyleHelper
		/// picks from the selection and ButtonState. Last, it fills the arrow outline returned by
		/// ComboBoxItemRenderer.GetDropDownBorderBounds as a region.
		/// </summary>
		internal static void DrawComboButton(Graphics menuGraphics, Rectangle rect, ButtonState buttonState, bool bDroppedDown, bool bSelected, bool bRTL,PopupMenu manager)
		{
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
		
			// The drop-down area grows one pixel on each side, then loses one in width and height.
			// For example, (10,10,20,16) becomes (9,9,22,18) and then (9,9,21,17).
			Rectangle dropdownRect = rect;
			dropdownRect.Inflate(1, 1);
			dropdownRect.Width -= 1;
			dropdownRect.Height -= 1;

			bool bDrawLeftSideAfterPaint = false;
 			
			// This is painted before the back fill of rect, so the fill covers the overlap and
			// only the part of the area outside rect stays visible.
			if( bDroppedDown )
				DrawComboButtonPopup(menuGraphics, dropdownRect, bRTL, manager);

		
			using ( Brush backBrush = new SolidBrush( PopupMenuStyleHelper.GetComboBoxBackColor(manager, bSelected, buttonState) ) )
				menuGraphics.FillRectangle(backBrush, rect);


			using (Pen backPen = new Pen( PopupMenuStyleHelper.GetComboBoxBorderColor(manager, bSelected , buttonState) ))
				menuGraphics.DrawRectangle(backPen, rect);

			bDrawLeftSideAfterPaint = false;

			
			// The arrow points become a closed path and then a region. Both are disposed inside
			// the brush's using block once the fill is done.
			System.Drawing.Point[] arrowPoints = ComboBoxItemRenderer.GetDropDownBorderBounds(rect);
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			path.AddLines(arrowPoints);


			using ( Brush arrowBrush = new SolidBrush( PopupMenuStyleHelper.GetArrowColor(manager, bSelected , buttonState) ) )
			{
				Region reg = new Region(path);
				menuGraphics.FillRegion(arrowBrush, reg);
				reg.Dispose();
				path.Dispose();
			}

			// When taken, this redraws the drop-down outline one pixel narrower from the left in
			// the combo back color.
			if ( bDrawLeftSideAfterPaint)
			{
            
				using (Pen backPen = new Pen( manager.ThemeStyle.ComboBoxBarItemStyle.BackColor ))
				{
					dropdownRect.X += 1;
					dropdownRect.Width -= 1;
					menuGraphics.DrawRectangle(backPen, dropdownRect);
					backPen.Dispose();
				}
			}


		}
		
		/// <summary>
		/// Fills the pressed drop-down area in two halves, both with PressedArrowBackColor.
		/// Rectangle is a struct, so the adjustments below change only this copy.
		/// </summary>
		static void DrawComboButtonPopup(Graphics menuGraphics, Rectangle rect, bool bRTL, PopupMenu manager)
		{
			rect.X += 2;
			rect.Height += 1;

			// The halves use integer division. An odd height such as 19 gives two halves of 9 rows
			// starting at y and y+9, which leaves the last row unfilled.
			Rectangle topHalf = new Rectangle(rect.X, rect.Y, rect.Width,  rect.Height / 2);  
			using (SolidBrush topBrush = new SolidBrush(manager.ThemeStyle.ComboBoxBarItemStyle.PressedArrowBackColor))
			{
				menuGraphics.FillRectangle(topBrush , topHalf );
			}

			Rectangle botHalf = new Rectangle(rect.X, rect.Y + rect.Height / 2, rect.Width,  rect.Height / 2);  
			using (SolidBrush botBrush = new SolidBrush(manager.ThemeStyle.ComboBoxBarItemStyle.PressedArrowBackColor))
			{
				menuGraphics.FillRectangle(botBrush , botHalf );
			}	
		}

		

	
		/// <summary>
		/// Paints a text box hosted in a popup menu using ComboBoxBarItemStyle colors. A selected
		/// item gets the hover border color. The inset differs from DrawMenuChecked by trimming one
		/// pixel of width instead of two, so (0,0,20,20) becomes (1,1,17,17).
		/// </summary>
		internal static void DrawMenuTextBoxItem(Graphics menuGraphics, Rectangle rect, bool selected , PopupMenu manager)
		{
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
		
			
			rect.Inflate(-1, -1);
			rect.Width -= 1;
			rect.Height -= 1;
			

			//Draw the Background
			Color borderColor = selected ? manager.ThemeStyle.ComboBoxBarItemStyle.HoverComboBoxBorderColor : manager.ThemeStyle.ComboBoxBarItemStyle.ComboBoxBorderColor;
			
			
			using (Brush backBrush = new SolidBrush(manager.ThemeStyle.ComboBoxBarItemStyle.BackColor))
			{
				menuGraphics.FillRectangle(backBrush, rect);
				backBrush.Dispose();				
			}
				
			//Draw the Border around the Background
			using (Pen borderPen = new Pen(borderColor))
			{
				menuGraphics.DrawRectangle(borderPen, rect);
				borderPen.Dispose();
			}
		}
		

		/// <summary>
		/// Same geometry as DrawMenuTextBoxItem, but with BarItemStyle colors. A selected item uses
		/// HoverBackColor as its border color, and an unselected one uses BorderColor.
		/// </summary>
		internal static void DrawMenuGridTextBoxItem(Graphics menuGraphics, Rectangle rect, bool selected , PopupMenu manager)
		{
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
		
			
			rect.Inflate(-1, -1);
			rect.Width -= 1;
			rect.Height -= 1;
			

			//Draw the Background
			Color borderColor = selected ? manager.ThemeStyle.BarItemStyle.HoverBackColor : manager.ThemeStyle.BarItemStyle.BorderColor;
			
			
			using (Brush backBrush = new SolidBrush(manager.ThemeStyle.BarItemStyle.BackColor))
			{
				menuGraphics.FillRectangle(backBrush, rect);
				backBrush.Dispose();				
			}
				
			//Draw the Border around the Background
			using (Pen borderPen = new Pen(borderColor))
			{
				menuGraphics.DrawRectangle(borderPen, rect);
				borderPen.Dispose();
			}
		}
		
		/// <summary>
		/// Draws the submenu arrow of a parent menu item. With visual styles enabled, it draws a
		/// left or right arrow glyph from the icon font at 7 points, offset (7,6) from rect, and
		/// uses the hover color when selected. Otherwise it fills a polygon built from the arrow
		/// rectangle. Callers must pass a non-null manager, since both branches read its
		/// ThemeStyle.
		/// </summary>
		internal static void DrawMenuParentBarItem(Graphics menuGraphics, Rectangle rect, bool selected, bool bRTL, PopupMenu manager)
		{
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
			
			System.Drawing.Rectangle arrowRect = PopupMenuStyleHelper.GetArrowRect(rect);
			if( manager != null && manager.IsVisualStyleEnabled )
			{
				Brush arrowBrush = new SolidBrush( manager.ThemeStyle.ComboBoxBarItemStyle.ArrowColor );
				if(selected)
				{
					arrowBrush = new SolidBrush( manager.ThemeStyle.ComboBoxBarItemStyle.HoverArrowColor );
				}
				System.Drawing.Font arrowIconFont = new System.Drawing.Font(Helper.IconFontHelper.FontFamilies[0], 7, FontStyle.Regular);
				using ( arrowBrush ) 
				{
					if( bRTL)
						menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.FontArrow1L), arrowIconFont, arrowBrush, new PointF( rect.X + 7, rect.Y + 6 ));
					else
						menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.FontArrow1R), arrowIconFont, arrowBrush, new PointF( rect.X + 7, rect.Y + 6 ));
				}
			}
			else
			{
				using ( Brush arrowBrush = new SolidBrush(manager.ThemeStyle.ComboBoxBarItemStyle.ArrowColor ))
				{
					//Render the Arrow Polygon
					menuGraphics.FillPolygon(arrowBrush, PopupMenuStyleHelper.GetArrowPolygon(arrowRect, bRTL));
				}
			}
		}

		/// <summary>
		/// Draws the drop-down arrow of a menu item. The visual-style path matches
		/// DrawMenuParentBarItem. The fallback draws a separating line on the left edge for
		/// left-to-right layouts and then fills the polygon arrow in the plain ArrowColor.
		/// </summary>
		static internal void DrawMenuDropDownBarItem(Graphics menuGraphics, Rectangle rect, bool selected , bool bRTL, PopupMenu manager)
		{
			if (menuGraphics == null || rect == Rectangle.Empty)
				throw new NullReferenceException();
		
			if( manager != null && manager.IsVisualStyleEnabled )
			{
				Brush arrowBrush = new SolidBrush( manager.ThemeStyle.ComboBoxBarItemStyle.ArrowColor );
				if(selected)
				{
					arrowBrush = new SolidBrush( manager.ThemeStyle.ComboBoxBarItemStyle.HoverArrowColor );
				}
				System.Drawing.Font arrowIconFont = new System.Drawing.Font(Helper.IconFontHelper.FontFamilies[0], 7, FontStyle.Regular);
				using ( arrowBrush ) 
				{
					if( bRTL)
						menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.FontArrow1L), arrowIconFont, arrowBrush, new PointF( rect.X + 7, rect.Y + 6 ));
					else
						menuGraphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.FontArrow1R), arrowIconFont, arrowBrush, new PointF( rect.X + 7, rect.Y + 6 ));
				}
			}
			else
			{
				// An unselected item's separator line is inset 4 pixels at both ends. With Top 0
				// and Bottom 20 it runs from y 4 to y 16, while a selected item gets the full 0 to
				// 20.
				int yDec = selected ? 0 : 4;

				// Draw the left side line of the drop down item
				using (Pen leftSeparatorPen = new Pen(manager.ThemeStyle.BarItemStyle.BackColor))
				{
					if (!bRTL)
					{
						menuGraphics.DrawLine(leftSeparatorPen, rect.Left, rect.Top + yDec, rect.Left, rect.Bottom - yDec);
					}
				}
			
				System.Drawing.Rectangle arrowRect = PopupMenuStyleHelper.GetArrowRect(rect);
			
				using (SolidBrush arrowBrush = new SolidBrush( manager.ThemeStyle.ComboBoxBarItemStyle.ArrowColor ))
				{
					//Render the Arrow Polygon
					menuGraphics.FillPolygon(arrowBrush, PopupMenuStyleHelper.GetArrowPolygon(arrowRect, bRTL));
				}
			}
		}


		/// <summary>
		/// Draws a one-pixel vertical separator 3 pixels outside the item bounds: left of them
		/// normally, right of them for right-to-left. With X 50 and width 10, the line sits at x
		/// 47, or at x 63 when rtl is true.
		/// </summary>
		internal static void DrawSeparator(System.Drawing.Graphics g, System.Drawing.RectangleF fBounds, bool rtl, BarManager manager)
		{
			float top		=	fBounds.Y;
			float bottom	=	fBounds.Bottom;
			float xpos		=	rtl ? fBounds.Right + 3 : fBounds.Left - 3;

			using (Pen separatorPen = new Pen(manager.ThemeStyle.BarItemStyle.SeparatorColor, 1.0F))
			{
				g.DrawLine(separatorPen,xpos ,top ,xpos ,bottom);
			}
		}

		//Internal DrawBarItem
		internal static void DrawBarItemBackground(BarItemRenderer barItemRenderer, DrawToolbarItemEventArgs drawItemInfo)
		{
			// Text box items fill only the text box area from GetBackTextBoxBounds, using the
			// hosted text box's own BackColor. Every other renderer fills the full bounds with the
			// color from BarManagerStyleHelper.
			if(barItemRenderer is TextBoxBarItemRenderer)
			{
				using (SolidBrush            textBackBrush = new SolidBrush((barItemRenderer as TextBoxBarItemRenderer).m_txtTextBox.BackColor))
				{
					drawItemInfo.Graphics.FillRectangle(textBackBrush, (barItemRenderer as TextBoxBarItemRenderer).GetBackTextBoxBounds(drawItemInfo.Bounds));
				}
			}
			else
			{
				using (SolidBrush backgroundBrush = new SolidBrush(BarManagerStyleHelper.GetBarItemBackColor(barItemRenderer)))
				{
					drawItemInfo.Graphics.FillRectangle(backgroundBrush, drawItemInfo.Bounds);
				}
			}
		}

		/// <summary>
		/// Only the bounds minus their rightmost 4 pixels are filled. Editable combos take their
		/// color from their TextBox, and other combos take ComboBoxBarItemStyle.BackColor from the
		/// item's Manager.
		/// </summary>
		internal static void DrawComboBoxBarItemBackground(BarItemRenderer barItemRenderer, DrawToolbarItemEventArgs drawItemInfo)
		{
			Rectangle bounds = drawItemInfo.Bounds;
			//the whole space except 4 pixels at the right part is painted with combobox back color
			bounds.Width-=4;

			if(barItemRenderer is EditableComboRenderer)
			{
				using (SolidBrush textBackBrush = new SolidBrush((barItemRenderer as EditableComboRenderer).TextBox.BackColor))
				{
					drawItemInfo.Graphics.FillRectangle(textBackBrush, bounds);
				}
			}
			else
			{
				using (SolidBrush textBackBrush = new SolidBrush(barItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.BackColor))
				{
					drawItemInfo.Graphics.FillRectangle(textBackBrush, bounds);
				}
			}
		}

		/// <summary>
		/// An outline is drawn only for hot-tracked, active or checked items, and only when the
		/// manager's ShowHighlightRectangle is set. Width and height are trimmed by one so the pen
		/// stays inside the bounds. Text box items replace the bounds with their text box area,
		/// trimmed the same way.
		/// </summary>
		internal static void DrawBarItemBorders(BarItemRenderer barItemRenderer, DrawToolbarItemEventArgs drawItemInfo)
		{
			Rectangle bounds = drawItemInfo.Bounds;

			// Always draw seleciton rectangle around the text and image
			if(barItemRenderer.HotTrack || barItemRenderer.Active || barItemRenderer.BarItem.Checked)
			{
				if(barItemRenderer.BarItem.Manager.ShowHighlightRectangle)
				{
					bounds.Width -= 1;
					bounds.Height -= 1;

					if(barItemRenderer is TextBoxBarItemRenderer)
					{
						bounds = (barItemRenderer as TextBoxBarItemRenderer).GetBackTextBoxBounds(drawItemInfo.Bounds);
						bounds.Height -= 1;
						bounds.Width -= 1;
					}

					using (Pen highlightPen = new Pen(BarManagerStyleHelper.GetBarItemBorderColor(barItemRenderer)))
					{
						drawItemInfo.Graphics.DrawRectangle(highlightPen, bounds);
					}
				}

			}
		}
        
		/// <summary>
		/// Maps the interior bounds for the dock state, then sends combo renderers to
		/// DrawComboBoxTextAndImage and all others to DrawTextAndImage. ResetTransform at the end
		/// clears whatever transform the ApplyTransform calls left on the Graphics.
		/// </summary>
		static internal void DrawBarItemInterior(BarItemRenderer barItemRenderer, CommandBarDockState dockState, DrawToolbarItemEventArgs drawItemInfo, bool largeIcons)
		{
			Graphics graphics = drawItemInfo.Graphics;
			RectangleF rectTextAndImage = BarRenderer.ApplyTransform(graphics, dockState, drawItemInfo.BoundsInterior, true);
			RectangleF workArea = barItemRenderer.ApplyTransform(graphics, dockState, drawItemInfo.Bounds, true);
			
			if(barItemRenderer is ComboBoxItemRenderer)
			{
				DrawComboBoxTextAndImage(barItemRenderer as ComboBoxItemRenderer,drawItemInfo.Graphics, rectTextAndImage);
			}
			else
				DrawTextAndImage(drawItemInfo, rectTextAndImage, drawItemInfo.State, barItemRenderer, largeIcons, dockState);

			graphics.ResetTransform();
		}

		/// <summary>
		/// Lays out and draws a toolbar item's image, text and drop-down arrow. It builds text
		/// flags, positions the text, and falls back to the renderer's whole Bounds when the text
		/// is too wide or the item does not size to fit. It then resolves the image, moves the text
		/// past it, and draws the image in the disabled or enabled path. Last come the text, with
		/// ellipsis and mnemonic handling, and the arrow glyph for drop-down items.
		/// </summary>
		static void DrawTextAndImage(DrawToolbarItemEventArgs drawItemInfo, RectangleF rectTextAndImage, DrawItemState state,BarItemRenderer barItemRenderer, bool largeIcons, CommandBarDockState dockState)
		{
			// A non-positive width or height returns before anything is drawn, including the
			// drop-down arrow.
			if ( rectTextAndImage.Width <= 0 || rectTextAndImage.Height <=0)
				return;

			RectangleF rectImage,rectText; 
			System.Collections.IList imagesList = barItemRenderer.BarItem.GetImageListInternal(largeIcons);
			bool shouldDrawImage = barItemRenderer.ShouldDrawImage();
			// This is true unless the Disabled flag is set in state, so the two image paths below
			// split on enabled versus disabled.
			bool showBorders = (DrawItemState.Disabled & state) <= 0;
			
			bool rtl = barItemRenderer.IsRTL;

			ImageExt imageExt = null;
			
			// Do we need to dispose the image after drawing?
			bool dispose = false;
			Size imageSize = Size.Empty;
			
			//Setting up the text format default values.
			TextFormatFlags textFormat = TextFormatFlags.Default;
			
			
			//setting up the text format for right to left.
			if( barItemRenderer.BarItem.barManager != null	&&
				RightToLeft.Yes == barItemRenderer.BarItem.barManager.RightToLeft)
					textFormat |= TextFormatFlags.RightToLeft;

			// Is there no image to draw, neither from the list nor assigned to Image?
			if((!shouldDrawImage || barItemRenderer.BarItem.ImageIndex < 0 || 
				(imagesList == null || imagesList.Count <= barItemRenderer.BarItem.ImageIndex) ) &&
				barItemRenderer.BarItem.Image == null)
			{
				// The item counts as having no image when images are not drawn, ImageIndex is
				// negative or past the list's end, and no Image is assigned. For example,
				// ImageIndex 3 with a three-image list and no Image means the text is centered
				// horizontally.
				textFormat |= TextFormatFlags.HorizontalCenter;
			}
			else if( dockState == CommandBarDockState.Left ||
				dockState == CommandBarDockState.Right )
			{
				// In a left or right dock with text below the image, the text is centered
				// horizontally and aligned to the bottom.
				if(barItemRenderer.DrawTextBelowImage)
				{
					textFormat |= TextFormatFlags.HorizontalCenter;
					textFormat |= TextFormatFlags.Bottom;
				}
			}			

			rectText = barItemRenderer.GetTextPosition(drawItemInfo.Graphics,
				barItemRenderer.BarItem.Text,
				barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.Font,
				rectTextAndImage,
				textFormat);		
			
			Size fontSize = barItemRenderer.MeasureText(drawItemInfo.Graphics,
				barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.Font,
				barItemRenderer.BarItem.Text, textFormat);

			// When the measured text is wider than the interior, the interior position is
			// abandoned: rectText becomes the renderer's whole Bounds and the flags are rebuilt
			// from Default. For example, an interior 40 wide with text measuring 55 takes this
			// path. The text-below-image case here also takes 5 pixels off the height.
			if( rectTextAndImage.Width < fontSize.Width)
			{
				rectText = barItemRenderer.Bounds;
				textFormat = TextFormatFlags.Default;

				//setting up the text format for right to left.
				if( barItemRenderer.BarItem.barManager != null	&&
					RightToLeft.Yes == barItemRenderer.BarItem.barManager.RightToLeft)
					textFormat |= TextFormatFlags.RightToLeft;

				// Is there no image to draw, neither from the list nor assigned to Image?
				if((!shouldDrawImage || barItemRenderer.BarItem.ImageIndex < 0 || 
					(imagesList == null || imagesList.Count <= barItemRenderer.BarItem.ImageIndex) ) &&
					barItemRenderer.BarItem.Image == null)
				{
					textFormat |= TextFormatFlags.HorizontalCenter;
				}
				else if( dockState == CommandBarDockState.Left ||
					dockState == CommandBarDockState.Right )
				{
					if(barItemRenderer.DrawTextBelowImage)
					{
						textFormat |= TextFormatFlags.HorizontalCenter;
						textFormat |= TextFormatFlags.Bottom;
						rectText.Height -= 5;
					}
				}	

			}
			// An item that does not size to fit and has no image index always uses the whole
			// Bounds, vertically centered. This overrides both earlier text positions, and its
			// flags start from VerticalCenter.
			if(!barItemRenderer.BarItem.SizeToFit && barItemRenderer.BarItem.ImageIndex < 0)
			{
				rectText = barItemRenderer.Bounds;
				textFormat = TextFormatFlags.VerticalCenter;
				
				//setting up the text format for right to left.
				if( barItemRenderer.BarItem.barManager != null	&&
					RightToLeft.Yes == barItemRenderer.BarItem.barManager.RightToLeft)
					textFormat |= TextFormatFlags.RightToLeft;

				// Is there no image to draw, neither from the list nor assigned to Image?
				if((!shouldDrawImage || barItemRenderer.BarItem.ImageIndex < 0 || 
					(imagesList == null || imagesList.Count <= barItemRenderer.BarItem.ImageIndex) ) &&
					barItemRenderer.BarItem.Image == null)
				{
					textFormat |= TextFormatFlags.HorizontalCenter;
				}
				else if( dockState == CommandBarDockState.Left ||
					dockState == CommandBarDockState.Right )
				{
					if(barItemRenderer.DrawTextBelowImage)
					{
						textFormat |= TextFormatFlags.HorizontalCenter;
						textFormat |= TextFormatFlags.Bottom;
					}
				}	
			}

			// An assigned Image takes precedence and uses the item's ImageSize. Otherwise the list
			// entry at ImageIndex is wrapped in a new ImageExt that carries the item's transparent
			// color, and the size comes from GetImageSizeInternal.
			if(shouldDrawImage)
			{
				if (barItemRenderer.BarItem.Image != null)
				{
					imageExt = barItemRenderer.BarItem.Image;
					imageSize = barItemRenderer.BarItem.ImageSize;
				}
				else
				{
					// Figure out the image we will draw
					int imageIndex = barItemRenderer.BarItem.ImageIndex;
				
					// Do we have a indicated an override output image?
					if (imagesList != null)
					{
						// If this is the specific enabled image list do this
						if (imageIndex >= 0 && imageIndex < imagesList.Count)
						{
							imageExt = new ImageExt(imagesList[imageIndex] as Image);
							imageExt.ImageTransparentColor = barItemRenderer.BarItem.ImageTransparentColor;

							// Only the wrapper created here is marked for disposal. An ImageExt
							// taken from the Image property is left to its owner.
							dispose = true;
						}

						// Get the image size from the list
						imageSize = barItemRenderer.BarItem.GetImageSizeInternal(largeIcons);
					}

					switch (dockState)
					{
						case CommandBarDockState.Left:
						case CommandBarDockState.Right:
							break;
						default:
							imageSize = new Size(imageSize.Width, imageSize.Height);
							break;
					}

					// Touch mode enlarges the drawn image by 5 pixels in each direction, so a
					// 16x16 image is drawn at 21x21.
					if(barItemRenderer.BarItem.EnableTouchMode)
						imageSize = new Size(imageSize.Width+5, imageSize.Height + 5);
					else
						imageSize = new Size(imageSize.Width, imageSize.Height);
				
				}
			}

			// Do we have a image to draw?
			if (imageExt != null)
			{
				// Calculate the size of the actual drawing position
				rectImage = new RectangleF(new PointF(rectTextAndImage.Left, rectTextAndImage.Top), imageSize);

				// Move text and image by the size of the image
				if( (dockState == CommandBarDockState.Right || dockState == CommandBarDockState.Left) && 
					barItemRenderer.DrawTextBelowImage)
				{
					// With text below the image in a vertical dock, the image is only centered
					// horizontally and the text is not moved. An area 40 wide with a 16-pixel
					// image gives an offset of 12. In every other layout, the image is centered
					// vertically and the text moves right by the image width plus
					// ImageTextPadding.
					if(rectTextAndImage.Width > rectImage.Width)
						rectImage.Offset((rectTextAndImage.Width - rectImage.Width)/2, 0);
				}
				else
				{
					// Center imagebar item vertically
					if (rectTextAndImage.Height > rectImage.Height)
						rectImage.Offset(0, (rectTextAndImage.Height - rectImage.Height) / 2);
					// Adjust ractText to account for image
					rectText.Offset(rectImage.Width + BarItemRenderer.ImageTextPadding, 0);
				}

				// If button look and it should indicate that it is pressed or checked,
				// then move the image by 1 pixel so it appears that it has been pressed in
				int xPixelMove = 1;
				// These one-pixel moves give the pressed-in offset. Their signs flip below for
				// mirrored or right-to-left drawing and for vertical docks.
				int yPixelMove = 1;
				
				bool hasOffset = false;
						
				// Mirroring compensation applies only in left or right docks, when the image is
				// drawn mirrored or the bar is right-to-left.
				bool drawMirrored = (barItemRenderer.BarItem.DrawImageMirrored | rtl) && 
					( dockState == CommandBarDockState.Left || dockState == CommandBarDockState.Right );

				// Disabled path. Because showBorders is false inside this block, the test below
				// reduces to ShowingDropDown or not (HotTrack and Active).
				if (!showBorders)
				{
					// Has the button got the mouse over or is it active?
					if (barItemRenderer.ShowingDropDown || ((barItemRenderer.HotTrack || barItemRenderer.Active || !showBorders) && !(barItemRenderer.HotTrack && barItemRenderer.Active)))
					{
						// A hot, dropped-down or active item has its image nudged by one pixel so
						// it looks pressed.
						if (barItemRenderer.HotTrack || barItemRenderer.ShowingDropDown || (!barItemRenderer.HotTrack && barItemRenderer.Active))
						{
							int moveX = (barItemRenderer.BarItem.DrawImageMirrored | rtl) ? -xPixelMove : xPixelMove;
							int moveY = (dockState == CommandBarDockState.Left ||
								dockState == CommandBarDockState.Right) ? -yPixelMove : yPixelMove;
							hasOffset = true;
							rectImage.Offset(moveX, moveY);
						}
						
						// The state is saved and the transform reset so ApplyTransform can map
						// rectImage into untransformed coordinates. Restore afterwards brings back
						// the transform that the text drawing relies on.
						GraphicsState backUp = drawItemInfo.Graphics.Save();
						drawItemInfo.Graphics.ResetTransform();
						RectangleF rtLayout = barItemRenderer.ApplyTransform(drawItemInfo.Graphics, dockState, rectImage, false);
						// The mirroring bounds use the ImageExt's own width and height, while the
						// destination rectangle below uses the computed imageSize.
						Rectangle imgRect = new Rectangle((int)rtLayout.X, (int)rtLayout.Y, imageExt.Width, imageExt.Height);
						
						if( drawMirrored && hasOffset)
						{
							imgRect.X -= 2 * xPixelMove;
							imgRect.Y += 2 * yPixelMove;
						}
						
						// The image is drawn onto the drawer's VirtualGfx at VirtualBounds, with
						// mirroring following the item's DrawImageMirrored setting.
						using(CMirroredDrawer mirrorDrawer = new CMirroredDrawer(drawItemInfo.Graphics, imgRect , barItemRenderer.BarItem.DrawImageMirrored))
						{
							Graphics menuGraphics		= mirrorDrawer.VirtualGfx;
							Rectangle updatedImageRect	= mirrorDrawer.VirtualBounds;
							Rectangle destRect			= new Rectangle(updatedImageRect.Location, imageSize);

							// For an exact Disabled state, a dedicated disabled image is tried
							// first. If none is drawn, the base image is painted in its disabled
							// style.
							if (state == DrawItemState.Disabled)
							{
								if (!DrawDisabledImage(barItemRenderer, largeIcons, menuGraphics, destRect) && imageExt != null)
								{
									Rectangle rectImg=new Rectangle (updatedImageRect.Location,imageSize);
									imageExt.Draw(menuGraphics,rectImg ,DrawItemState.Disabled);
								}
							}
							else if (state == DrawItemState.HotLight &&
									barItemRenderer.BarItem.HighlightedImage != null
								)
							{
								
								// When hot with a HighlightedImage, this path draws only a drop
								// shadow of the base image. It does so when ShowDropShadow is set
								// and the highlighted image index is not valid for the list chosen
								// by the LargeIcons setting.
								bool disableBarItem;
								bool useLargeImageList	=	barItemRenderer.BarItem.Manager != null && barItemRenderer.BarItem.Manager.LargeIcons;
								disableBarItem			=	!barItemRenderer.BarItem.IsValidHighlightedImageIndex(useLargeImageList && barItemRenderer.BarItem.LargeImageList != null );
								
								
								
								if(barItemRenderer.BarItem.Manager.ShowDropShadow && disableBarItem)
									DrawingUtils.DrawShadow(menuGraphics, imageExt.GetImage(), updatedImageRect.Left, updatedImageRect.Top );
							
							}
							else
							{
								// This branch draws on drawItemInfo.Graphics at destRect rather
								// than on the mirrored surface. It uses the disabled style when
								// drop shadows are on and the given state otherwise, and it skips
								// a state of None.
								if (barItemRenderer.BarItem.Manager.ShowDropShadow)
									imageExt.Draw(drawItemInfo.Graphics, destRect, DrawItemState.Disabled);
								else if (state != DrawItemState.None)
								{
									imageExt.Draw(drawItemInfo.Graphics, destRect, state);
								}
							}
							

						}
						drawItemInfo.Graphics.Restore(backUp);

						hasOffset = false;
					}
				}

				// Enabled path, with the same save, reset and restore around ApplyTransform. When
				// an ImageExt exists, the mirroring bounds take the item's ImageSize.
				if (showBorders)
				{
					
					GraphicsState backUp = drawItemInfo.Graphics.Save();
					drawItemInfo.Graphics.ResetTransform();
					RectangleF gdiRectangle = barItemRenderer.ApplyTransform(drawItemInfo.Graphics, dockState, rectImage, false);

					Rectangle imgRect;
					
					
					imgRect =  imageExt == null ? new Rectangle((int)gdiRectangle.X, (int)gdiRectangle.Y,
						imageSize.Width, imageSize.Height): new Rectangle((int)gdiRectangle.X, (int)gdiRectangle.Y,
						barItemRenderer.BarItem.ImageSize.Width,
						barItemRenderer.BarItem.ImageSize.Height) ;
					

					if( drawMirrored && hasOffset)
					{
						imgRect.X += xPixelMove;
						imgRect.Y -= 2 * yPixelMove;
					}
					
					// An image size with a zero dimension skips drawing the image entirely.
					if( imageSize.Width > 0 && imageSize.Height > 0)
					{
						using(CMirroredDrawer mirrorDrawer = new CMirroredDrawer(drawItemInfo.Graphics, imgRect , barItemRenderer.BarItem.DrawImageMirrored))
						{
							Graphics menuGraphics = mirrorDrawer.VirtualGfx;
							Rectangle updatedImageRect = mirrorDrawer.VirtualBounds;
							Rectangle destRect = new Rectangle(updatedImageRect.Location, imageSize);
							// State images are tried first: for HotLight, the pressed image when
							// active and then the highlight image. If neither is drawn, the base
							// image is drawn with no state effect.
							if(!DrawStateImage(barItemRenderer, largeIcons, menuGraphics, destRect, state))
								if(imageExt != null)
									imageExt.Draw(menuGraphics, destRect, DrawItemState.None);
						}
					}
					drawItemInfo.Graphics.Restore(backUp);
				}


				// Both operands are plain bools, so the non-short-circuit & gives the same result
				// as &&.
				if (imageExt != null & dispose)
				{
					imageExt.Dispose();
				}
			}

			// Should we also draw text?
			if (barItemRenderer.ShouldDrawText())
			{
				// If the bounds are different than the menubutton itself then the text rectangle 
				// may be larger than the button itself - only on parent menu items for example.
				// Adjust the rectangle only if we are not a vertical aligned toolstrip.
				// If we are a menustrip then always set the text area to the height of the actual item.
				
				if (!barItemRenderer.IsHorizontalAligned &&
					((barItemRenderer.parent.Bar.BarStyle &
					BarStyle.MenuStrip) > 0))
				{
					// In a vertically aligned menu strip, the text area takes the full interior
					// height instead of being centered.
					rectText.Height = rectTextAndImage.Height;
				}
				else
				{
					// Center text text area is higher than the text requires
					if (rectTextAndImage.Height > rectText.Height)
					{
						// Don't offset on x-axis if item is text/image horizontal and text is draw below image
						if (!((barItemRenderer.IsHorizontalAligned) && barItemRenderer.DrawTextBelowImage))
						{
							// The text is centered vertically in the spare height. An interior 24
							// high with text 14 high moves the text down 5 pixels.
							rectText.Offset(0, (rectTextAndImage.Height - rectText.Height) / 2);
						}
					}
				}
			
				             
				// Add an ellipsis to text that doesn't fit
				TextFormatFlags format = textFormat | TextFormatFlags.EndEllipsis;
				
				// Show mnemonic underlines always?
				if (barItemRenderer.BarItem.ShowMnemonicUnderlinesAlways)
					format &= ~TextFormatFlags.HidePrefix;
				else
					format |= TextFormatFlags.HidePrefix;
				
				GraphicsState backUP = null;
				
				// Text goes through DrawText in the theme font, using the fore color from
				// BarManagerStyleHelper, and only into a rectangle of positive size.
				if(rectText.Width > 0  && rectText.Height > 0)
				{
					DrawText(barItemRenderer, drawItemInfo.Graphics, barItemRenderer.BarItem.Text,
						barItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.Font,
						BarManagerStyleHelper.GetBarItemForeColor(barItemRenderer), rectText, format);
				}
				if (backUP != null)
				{
					drawItemInfo.Graphics.Restore(backUP);
				}
			}
			
			// Enabled drop-down items get a down-arrow glyph, drawn in untransformed coordinates
			// at high-quality smoothing. The area sits at the right edge, 2 pixels in, or at the
			// left edge for right-to-left. With a layout right of 100 and an area width of 12, X
			// is 86.
			if (barItemRenderer is DropDownBarItemRenderer && showBorders)
			{


				GraphicsState backUp = drawItemInfo.Graphics.Save ( );
				drawItemInfo.Graphics.ResetTransform();
				drawItemInfo.Graphics.SmoothingMode=System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				RectangleF rtLayout = barItemRenderer.ApplyTransform(drawItemInfo.Graphics, barItemRenderer.parent.Alignment, barItemRenderer.Bounds, false);

				float dropDownWidth = barItemRenderer.GetDropDownAreaWidth();
				RectangleF dropDownRect = rtLayout;
				dropDownRect.X = rtl ? rtLayout.Left : rtLayout.Right - dropDownWidth - 2;
				dropDownRect.Width = (int) barItemRenderer.GetDropDownAreaWidth();
				
				//For ComboBarItem in Menustrip Center the arrow button in the whole drop down.
				if(barItemRenderer.BarItem != null && barItemRenderer.BarItem is ParentBarItem)
				{
					// A horizontal ParentBarItem with ResizeGlyphToFit moves the area 5 pixels
					// left and widens it by a third of the text width. Text 60 wide adds 20.
					if((barItemRenderer.BarItem as ParentBarItem).Orientation == System.Windows.Forms.Orientation.Horizontal)
					{
						if(barItemRenderer.BarItem.ResizeGlyphToFit)
						{
							dropDownRect.X -= 5;
							dropDownRect.Width = barItemRenderer.GetDropDownAreaWidth() + barItemRenderer.szText.Width/3f;
						}
					}
				}
				
				System.Drawing.Font arrowIconFont = new System.Drawing.Font(Helper.IconFontHelper.FontFamilies[0], 6, FontStyle.Regular);

				using ( Brush arrowBrush = new SolidBrush(BarManagerStyleHelper.GetBarItemForeColor(barItemRenderer)) )
				{
					// The glyph's y position is 6 pixels down plus half the difference between the
					// interior and text heights, so it lines up with the centered text.
					drawItemInfo.Graphics.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.FontArrow1D), arrowIconFont, arrowBrush, new PointF( dropDownRect.X, dropDownRect.Y + 6 + (rectTextAndImage.Height - rectText.Height)/2 ));
				}
				drawItemInfo.Graphics.Restore(backUp);
			}
		}

        /// <summary>
        /// Only the HotLight state has state images. The pressed image is tried first and, through
        /// short-circuiting, the highlight image only if that fails. A false result tells the
        /// caller to draw the base image.
        /// </summary>
        private static bool DrawStateImage(BarItemRenderer barItemRenderer, bool largeIcons, Graphics menuGraphics, Rectangle rect, DrawItemState state)
		{
			bool drawOccurs=false;

			if(state == DrawItemState.HotLight)
			{
				drawOccurs=DrawPressedImage(barItemRenderer, largeIcons, menuGraphics, rect) || DrawHighlightImage(barItemRenderer, largeIcons, menuGraphics, rect);
			}
			return drawOccurs;
		}

		/// <summary>
		/// Tries the disabled image list entry at DisabledImageIndex, scaled to rect, and then the
		/// DisabledImage property. It returns false when neither is drawn so the caller can fall
		/// back to the base image.
		/// </summary>
		private  static bool DrawDisabledImage(BarItemRenderer barItemRenderer, bool largeIcons, Graphics menuGraphics, Rectangle rect)
		{
			System.Collections.IList ImageList =barItemRenderer.BarItem.GetDisabledImageListInternal(largeIcons) ;
			if (ImageList !=null)
			{
				int index=barItemRenderer.BarItem.DisabledImageIndex;

                if (index >= 0 && index < ImageList.Count)
                {
                    Image img = ImageList[index] as Image;
					if(img != null)
					{
						Syncfusion.Drawing.DrawingUtils.DrawImage(menuGraphics, img, rect.Left, rect.Top, rect.Width, rect.Height);
						return true;
					}
				
				}
			}
			if(barItemRenderer.BarItem.DisabledImage != null)
			{
				barItemRenderer.BarItem.DisabledImage.Draw(menuGraphics,rect,DrawItemState.None);
				return true;
			}
			

			return false;
		}

		/// <summary>
		/// The pressed image applies only while the renderer is Active. Otherwise it returns false
		/// without reading the list.
		/// </summary>
		private static bool DrawPressedImage(BarItemRenderer barItemRenderer, bool largeIcons, Graphics menuGraphics, Rectangle rect)
		{
			if(barItemRenderer.Active)
			{
				System.Collections.IList ImageList=barItemRenderer.BarItem.GetPressedImageListInternal(largeIcons);
				int index =barItemRenderer.BarItem.PressedImageIndex;

				return DrawImageInternal(menuGraphics, rect, ImageList, index);
			
			}
			return false;
		}

		/// <summary>
		/// Tries the highlight list entry at HighlightedImageIndex first, then the HighlightedImage
		/// property.
		/// </summary>
		private static bool DrawHighlightImage(BarItemRenderer barItemRenderer, bool largeIcons, Graphics menuGraphics, Rectangle rect)
		{
			System.Collections.IList ImageList=barItemRenderer.BarItem.GetHighlightImageListInternal(largeIcons);
			

			int index  =barItemRenderer.BarItem.HighlightedImageIndex ;

			if(DrawImageInternal(menuGraphics, rect, ImageList, index))
				return true;
			
			if(barItemRenderer.BarItem.HighlightedImage != null)
			{
				barItemRenderer.BarItem.HighlightedImage.Draw(menuGraphics,rect,DrawItemState.None);
				return true;
			}
			return false;
									
		}

        /// <summary>
        /// A null list, a negative index, an index at or past Count, or an entry that is not an
        /// Image all return false. A valid image is drawn scaled to the rectangle.
        /// </summary>
        private  static bool DrawImageInternal (Graphics menuGraphics, Rectangle rectangle, System.Collections.IList imagesList, int index) 
		{
			bool bReturnImageDrawn = false;

            if (imagesList != null && index >= 0 && index < imagesList.Count)
			{
                Image img = imagesList[index] as Image;
			 
				if( img != null )
				{
				
					Syncfusion.Drawing.DrawingUtils.DrawImage( menuGraphics , img , rectangle.Left , rectangle.Top , rectangle.Width, rectangle.Height);
					bReturnImageDrawn = true;
				}
			}
			return bReturnImageDrawn;
		}
		
		/// <summary>
		/// Text is drawn by one of three routes. A horizontal ParentBarItem uses TextRenderer on a
		/// TextRendererDC when UseGDIDrawing is set, and Graphics.DrawString otherwise. A vertical
		/// ParentBarItem draws rotated text. Any other item uses TextRenderer. A MultiLine parent
		/// replaces all flags with WordBreak alone, dropping ellipsis and alignment.
		/// </summary>
		private static void DrawText(BarItemRenderer barItemRenderer, Graphics itemGraphics, string text, Font textFont, Color textColor, RectangleF rectText, TextFormatFlags format)
	    {
			Rectangle textAreaForRender = Rectangle.Round(rectText);
			if(barItemRenderer.BarItem != null && barItemRenderer.BarItem is ParentBarItem && (barItemRenderer.BarItem as ParentBarItem).MultiLine)
				format = TextFormatFlags.WordBreak;
			Size size = barItemRenderer.MeasureText(itemGraphics,textFont,text,format);
			Size newSize = new Size(size.Height,size.Height * barItemRenderer.BarItem.Text.Length);
			using (TextRendererDC itemTextRenderer = new TextRendererDC(itemGraphics))
			{
				if(barItemRenderer.BarItem != null && barItemRenderer.BarItem is ParentBarItem)
				{
					if((barItemRenderer.BarItem as ParentBarItem).Orientation == System.Windows.Forms.Orientation.Horizontal)
					{
						// Multiline parent text longer than 15 characters is nudged 3 pixels right
						// and 3 down.
						if((barItemRenderer.BarItem as ParentBarItem).MultiLine &&
							(barItemRenderer.BarItem as ParentBarItem).Text.Length > 15)
						{
							textAreaForRender.Y += 3;
							textAreaForRender.X += 3;
						}
						if((barItemRenderer.BarItem as ParentBarItem).UseGDIDrawing)
							TextRenderer.DrawText(itemTextRenderer, text, textFont, textAreaForRender, textColor, format);
						else
						{
							using(SolidBrush brush = new SolidBrush(textColor))
							{
								itemGraphics.DrawString(barItemRenderer.BarItem.Text, textFont, brush, textAreaForRender);
							}
						}
					}
					else if ((barItemRenderer.BarItem as ParentBarItem).Orientation == System.Windows.Forms.Orientation.Vertical)
					{
						// The origin moves to 5 pixels inside the bottom-left corner and is
						// rotated 270 degrees, so the text reads bottom to top with hotkey
						// prefixes shown. ResetTransform afterwards leaves the Graphics
						// untransformed.
						itemGraphics.TranslateTransform(textAreaForRender.X + 5, textAreaForRender.Bottom  - 5 );
						itemGraphics.RotateTransform(270);
						StringFormat sf = new StringFormat();
						sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
						using(SolidBrush brush = new SolidBrush(textColor))
						{
							itemGraphics.DrawString(text, textFont, brush, 0 , 0 , sf);
						}
						itemGraphics.ResetTransform();
					}
				}
				else if(barItemRenderer.BarItem != null)
				TextRenderer.DrawText(itemTextRenderer, text, textFont, textAreaForRender, textColor, format);
			}

		}
		
		
		/// <summary>
		/// Uses the same 4-pixel right trim as DrawComboBoxBarItemBackground, plus 2 pixels off the
		/// height, with the border color that BarManagerStyleHelper picks for the state.
		/// </summary>
		internal static void DrawComboBoxBarItemBorders(ComboBoxItemRenderer comboBoxItemRenderer, ItemState state, DrawToolbarItemEventArgs drawItemInfo)
		{
			Rectangle bounds = drawItemInfo.Bounds;

			// Always draw seleciton rectangle around the text and image
			
			//the whole space except 4 pixels at the right part is painted with combobox back color
			bounds.Width-=4;
			bounds.Height-=2;
			using (Pen highlightPen = new Pen(BarManagerStyleHelper.GetComboBoxBorderColor(comboBoxItemRenderer, state)))
			{
				drawItemInfo.Graphics.DrawRectangle(highlightPen, bounds);
			}

		}

		/// <summary>
		/// Fills the drop-down button one pixel shorter than its bounds.
		/// </summary>
		internal static void DrawComboButton(ComboBoxItemRenderer comboBoxItemRenderer, Graphics menuGraphics, Rectangle rect)
		{
			rect.Height-=1;
			using ( Brush backBrush = new SolidBrush( BarManagerStyleHelper.GetComboBoxBarItemBackColor(comboBoxItemRenderer ) ) )
				menuGraphics.FillRectangle(backBrush, rect);
		
		}

		/// <summary>
		/// The down-arrow glyph is drawn at 6 points, offset (2,6) from the button bounds.
		/// </summary>
		internal static void DrawComboButtonArrow(ComboBoxItemRenderer comboBoxItemRenderer, Graphics g, Rectangle rect)
		{
			System.Drawing.Font arrowIconFont = new System.Drawing.Font(Helper.IconFontHelper.FontFamilies[0], 6, FontStyle.Regular);

			using ( Brush arrowBrush = new SolidBrush( BarManagerStyleHelper.GetComboBoxArrowColor( comboBoxItemRenderer ) ) )
			{
				g.DrawString(Helper.IconFontHelper.GetFontAsString(Helper.IconFontHelper.IconFont.FontArrow1D), arrowIconFont, arrowBrush, new PointF( rect.X + 2, rect.Y + 6));
			}
		}

		/// <summary>
		/// Draws a combo item's label, its drop-down button, arrow and current text box value. The
		/// label is centered vertically plus one pixel: an interior 22 high with text 14 high gives
		/// an offset of 5. The item must be a ComboBoxBarItem, since its TextBoxValue is read
		/// through a cast.
		/// </summary>
		internal static void DrawComboBoxTextAndImage(ComboBoxItemRenderer comboBoxItemRenderer, Graphics menuGraphics, RectangleF rectTextAndImage)
		{
			if ( comboBoxItemRenderer.ShouldDrawText() && comboBoxItemRenderer.BarItem.Text != string.Empty)
			{
			   
				TextFormatFlags format = TextFormatFlags.Default;
                                                
				Rectangle rectText = Rectangle.Round(comboBoxItemRenderer.GetTextPosition(menuGraphics,
					comboBoxItemRenderer.BarItem.Text,
					comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.Font,
					rectTextAndImage,
					format));
				int differencetop;

				differencetop = ((int)rectTextAndImage.Height - rectText.Height) / 2;
				
			
				differencetop++;
				rectText.Offset(0, differencetop);

				// Draw the text
				if (rectText.Width > 0  && rectText.Height > 0)
				{
					DrawText(comboBoxItemRenderer,menuGraphics, comboBoxItemRenderer.BarItem.Text , comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.Font, comboBoxItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.ForeColor, Rectangle.Round(rectText), format);
				}

			}

			// Draw the combo button

			DrawComboButton(comboBoxItemRenderer, menuGraphics, comboBoxItemRenderer.DropDownButtonBounds);
			// The arrow is drawn after the button fill so the fill does not cover it.
			DrawComboButtonArrow(comboBoxItemRenderer, menuGraphics, comboBoxItemRenderer.DropDownButtonBounds);

			// Draw the combo's text box
			DrawText(comboBoxItemRenderer, menuGraphics, ((comboBoxItemRenderer.BarItem as ComboBoxBarItem).TextBoxValue), comboBoxItemRenderer.BarItem.Manager.ThemeStyle.ComboBoxBarItemStyle.Font, comboBoxItemRenderer.BarItem.Manager.ThemeStyle.BarItemStyle.ForeColor,comboBoxItemRenderer.GetTextAreaBounds(), TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter);
		}
		
		

		/// <summary>
		/// Sets up a grid cell style for a popup menu shown as a grid. Body row r maps to
		/// parentItem.Items[r - 1], and columns 1 to 4 hold the icon or check, text, shortcut and
		/// submenu glyph. It returns true when the style was changed, and row 0 always returns
		/// false.
		/// </summary>
		internal static bool OnApplyCellStyle(int rowIndex, int colIndex, Syncfusion.Windows.Forms.Grid.GridStyleInfo style, MenuGridControlBase menuGridControlBase)
		{
			bool   bReturn			=	false;
			
			//Header Style not Applied in Header row.
			if(rowIndex == 0)
				return bReturn;
			bool rtl = menuGridControlBase.IsRightToLeft();

			BarItem barItem = null;
			// Row 3, for example, maps to Items[2]. Row -1 (the column header) has no item.
			if(rowIndex > 0)
				barItem	=	menuGridControlBase.parentItem.Items[rowIndex - 1];
		
			if(barItem != null)
				style.Interior = PopupMenuStyleHelper.GetFillColor(menuGridControlBase, barItem);

			// Column header section
			if(rowIndex == -1 && colIndex != -1)
			{
				// 1st Column this will be for the Icon's 
				if(colIndex == 1)
				{
					// Icons Brush The Icons will have a Brush that covers from Icon to the End of the menu row
					style.CellType = "IconCell";
					// The icon column header gets the IconCell type and the icon brush from
					// PopupMenuStyleHelper.
					style.Interior = PopupMenuStyleHelper.GetIconBrush(menuGridControlBase);
					bReturn = true;
				}
				else if(colIndex == 2) // Tab text
				{
					style.CellType = "MenuTextCell";
					bReturn = true;
				}
				else if ( colIndex == 3) // Shortcut Text
				{
					// Align the text to the right
					style.HorizontalAlignment = rtl ? GridHorizontalAlignment.Left : GridHorizontalAlignment.Right;
					// Shortcut header alignment follows the layout direction: right for
					// left-to-right, left for right-to-left.
					style.CellType = "ShortcutCell";
					bReturn = true;
				}
				else if(colIndex == 4)
				{
					style.CellType = "MenuGlyphCell";
					bReturn = true;
				}
			}
			// Show each item in a row
			else if(colIndex == -1 && rowIndex != -1)
			{
				// Row headers of static items are disabled and use the normal fore color. Other
				// items take their font and enabled state from ShouldDrawEnabled.
				if( barItem is StaticBarItem )
				{
					style.Enabled	=	false;
					bReturn			=	true;
					style.TextColor	=	PopupMenuStyleHelper.GetForeColor(menuGridControlBase, barItem , false);
				}
				else				
				{
					style.Font = new GridFontInfo(PopupMenuStyleHelper.GetFontInfo(menuGridControlBase, barItem));
					if(!menuGridControlBase.ShouldDrawEnabled(barItem , true))
					{
						style.Enabled	=	false;
						style.TextColor	=	PopupMenuStyleHelper.GetForeColor(menuGridControlBase, barItem , false);
						bReturn	=	true;
					}
					else
					{
						style.TextColor	=	PopupMenuStyleHelper.GetForeColor(menuGridControlBase, barItem , false);
					}

					// The highlighted row, whose top equals this row, gets the fill color again.
					// If the item is enabled, it also gets the highlighted fore color.
					if(menuGridControlBase.HighlightRange.Top == rowIndex)
					{
						style.Interior	=	PopupMenuStyleHelper.GetFillColor(menuGridControlBase, barItem);
						bReturn			=	true;

						if(barItem.Enabled)
						{
							style.TextColor	=	PopupMenuStyleHelper.GetForeColor(menuGridControlBase, barItem , true);
						}
					}
				}
			}
			else if (colIndex != -1 && rowIndex != -1)
			{
				// Body cells read barItem.Text, so every body row needs a matching entry in
				// parentItem.Items.
				bool bHasText = barItem.Text.Length > 0;
			
				switch (colIndex)
				{
					case 1:		// 1st Column this will be for the Icon's 						

						// CellValue ends as 1 for a checked item and 0 otherwise. The image index
						// becomes -1 for TextOnlyInMenus items.
						style.CellValue =  " " ;

						// set the checked BarItem
						if(barItem.Checked)
							style.CellValue = 1;
						else
							style.CellValue = 0;
						
						style.ImageIndex = barItem.PaintStyle == PaintStyle.TextOnlyInMenus ? -1 : barItem.ImageIndex;

						break;
					case 2:		// Tab text
						// Set the text to the alignment of the tab text.
						style.CellValue = barItem.Text;

						// Does the text have a hotkey and should this be shown?
						style.HotkeyPrefix = (barItem.HintViaHotKeyPrefix || barItem.ShowMnemonicUnderlinesAlways) ? HotkeyPrefix.Show : HotkeyPrefix.Hide;
						
						// The TextAlignment enum value is stored as an int in the grid's
						// horizontal alignment property.
						if(barItem != null)
							((Syncfusion.Styles.StyleInfoBase)style).SetValue(GridStyleInfoStore.HorizontalAlignmentProperty, (int)barItem.TextAlignment);

						style.Font	=	new GridFontInfo(PopupMenuStyleHelper.GetFontInfo(menuGridControlBase, barItem));
						SetTextColorAndFontOnStyle(barItem, style, menuGridControlBase);

						// Text of exactly "-" turns the cell into a SeparatorCell. Every other
						// text cell gets top and bottom margins of 2 and 3.
						if(style.CellValue.ToString() == "-")
						{
							style.CellType = "SeparatorCell";
						}
						else
						{
							style.BorderMargins.Top = 2;
							style.BorderMargins.Bottom = 3;
						}

						// Items with no text are passed to CellRequiresControl along with the
						// style.
						if (!bHasText)
						{
							menuGridControlBase.CellRequiresControl(style, barItem);
							break;
						}
						break;
					case 3:		// Show the Shortcut
						// Shortcut text is filled in only when CellRequiresControl returns false,
						// and static items are left empty. Body shortcuts are always
						// right-aligned, unlike the header alignment set above.
						if (menuGridControlBase.CellRequiresControl(style, barItem) == false)
						{	
							if ( barItem is StaticBarItem )
								break;

							Keys shortcut = barItem.Shortcut;
					
							style.CellValue = barItem.ShortcutText;
							style.HorizontalAlignment = GridHorizontalAlignment.Right;
							SetTextColorAndFontOnStyle(barItem, style, menuGridControlBase);							
						}
						break;
					
					case 4:
						// The MenuGlyphCell value is 1 for ParentBarItem or DropDownBarItem items
						// and 0 for all others.
						style.CellValue = (barItem is ParentBarItem || barItem is DropDownBarItem ) ? 1 : 0;							
						break;
				}
				// Every body cell reports a change, whatever its column.
				bReturn = true;
			}
			return bReturn;
		}

		internal static void DrawMenuItemBorder(System.Drawing.Graphics grp, System.Drawing.Color color, System.Drawing.Rectangle selectedCellsBounds)
		{
            using( System.Drawing.Pen pen = new System.Drawing.Pen(color))
                grp.DrawRectangle(pen ,selectedCellsBounds);
		}
		/// <summary>
		/// Applies per-item overrides on top of the style already set. A custom font replaces the
		/// font. An enabled item uses its normal color when not selected and its active color when
		/// selected. A disabled item uses its disabled color. Color.Empty means no override, so the
		/// existing text color stays.
		/// </summary>
		private static void SetTextColorAndFontOnStyle(BarItem BarItem, Syncfusion.Windows.Forms.Grid.GridStyleInfo Style, MenuGridControlBase menuGridControlBase)
		{
			if( BarItem != null)
			{
				
				// Set custom font for individual buttons
				if (BarItem.CustomTextFont != null)
				{
					Style.Font = new GridFontInfo(BarItem.CustomTextFont);
				}

				if(BarItem.Enabled)
				{
					if(BarItem.CustomNormalTextColor != Color.Empty && menuGridControlBase.SelectedItem != BarItem)
					{
						Style.TextColor = BarItem.CustomNormalTextColor;
					}
					else if(BarItem.CustomActiveTextColor != Color.Empty && menuGridControlBase.SelectedItem == BarItem)
					{
						Style.TextColor = BarItem.CustomActiveTextColor;
					}
				}
				else if(BarItem.CustomDisabledTextColor  != Color.Empty)
				{
					Style.TextColor = BarItem.CustomDisabledTextColor;
				}

			}

		}
	}
}
