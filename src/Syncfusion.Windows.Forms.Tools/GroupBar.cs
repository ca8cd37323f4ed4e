/*
 * Paints the parts of a GroupBar: each item's icon and text inside its bar rectangle, the up and
 * down scroll buttons, and the navigation pane row of chevron and item buttons. Every drawing
 * routine reads shared control state, chiefly nAlignment, vStyle, eButtonsState, nSelectedItem,
 * nHighlightItem and the mirroring flag from GetIsMirrored, so the same item can look pressed, hot
 * or disabled depending on those fields. Icon placement is derived from the text rectangle:
 * DrawGroupBarIcon asks CalcTextRect where the text goes and then moves the image relative to it.
 * Text formats are rebuilt on each access from alignment and mirroring, and icons are drawn either
 * as native icons or as bitmap copies depending on m_IconRenderingMode.
 */
namespace Syncfusion.Windows.Forms.Tools
{
	#region Using Directives

	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using Syncfusion.Drawing;
	using Syncfusion.Runtime.InteropServices;
	using Syncfusion.Licensing;
	using Syncfusion.WinForms.Theme;
	using System.Linq;
	#endregion

	public partial class GroupBar : ScrollControl, IIntegratedScrollContainer, IGroupBarDesignerInvoke, System.ComponentModel.ISupportInitialize
	{
		/// <summary>
		/// Adjusts destRect.X in place to the image's left edge. When item.YChanged is set, the
		/// image is placed within rc by nAlignment; otherwise it is placed beside destRect. Both
		/// paths clamp to rc.X. Example with rc.X 10, rc.Width 100, ImageWidth 24 and mirrored Left
		/// alignment: 10 + 100 - 24 = 86, and the extra mirrored pixel gives 87.
		/// </summary>
		private void LocateImageDestinationExpnaded(GroupBarItem item, Rectangle rc, bool bIsMirrored, int ImageWidth, ref Rectangle destRect)
		{
			if (item.YChanged)
			{
				//X -Corrdinate
				switch (nAlignment)
				{
					case TextAlignment.Center:
						destRect.X -= nTxtOffset;
						break;
					case TextAlignment.Right:
						destRect.X = rc.X;
						break;
					case TextAlignment.Left:
						if (bIsMirrored)
						{
							destRect.X = rc.X + rc.Width - ImageWidth;
						}
						else
						{
							destRect.X -= nTxtOffset;
						}
						break;

				}
				// Keeps the image from starting left of rc after the nTxtOffset subtraction.
				if (destRect.X < rc.X)
				{
					destRect.X = rc.X;
				}
				//Add 1px extra to mirror rendering.
				if (bIsMirrored)
					destRect.X += 1;
			}
			else
			{
				// The image sits beside the text. When mirrored, it starts one Padding past
				// destRect.Right, or at rc.X when the text is hidden. When not mirrored, it ends
				// one Padding before destRect.X; for example, X 50 with ImageWidth 24 and Padding
				// 3 gives 23.
				if (bIsMirrored)
				{
					if (item.IsTextVisible)
						destRect.X = (destRect.Right) + item.Padding;
					else
						destRect.X = rc.X;
				}
				//VS-737950 - groupbar icons are not perfectly aligned
				if (!bIsMirrored)
					destRect.X -= ImageWidth + item.Padding;

				// If the text starts closer to rc.X than ImageWidth plus Padding, the subtraction
				// lands left of rc, so the image is pinned to rc.X.
				if (destRect.X < rc.X)
				{
					destRect.X = rc.X;
				}
			}
		}

		/// <summary>
		/// Disabled images go through DrawGrayedImage with srcRect; enabled images ignore srcRect
		/// and stretch the whole image into destRect.
		/// </summary>
		protected void DrawImageStateHelper(System.Drawing.Graphics gph, Image image, Rectangle destRect, RectangleF srcRect, bool bEnabled)
		{
			if (!bEnabled)
			{
				DrawingUtils.DrawGrayedImage(gph, image, destRect, srcRect);
			}
			else
				gph.DrawImage(image, destRect);
		}

		/// <summary>
		/// Draws the GroupBarItem's Icon
		/// </summary>
		/// <param name="gph"></param>
		/// <param name="nindex"></param>
		protected virtual void DrawGroupBarIcon(Graphics gph, int nindex, Rectangle rcbar)
		{
			// The item is looked up by index in activeItemsList, and nothing is drawn when it has
			// no icon or the bar has no area.
			GroupBarItem item = activeItemsList[nindex] as GroupBarItem;
			if (item.Icon == null || rcbar.Width <= 0 || rcbar.Height <= 0)
				return;
			bool isMirrored = GetIsMirrored();

			// The icon counts as pressed when the pointer is holding it down or when it is the
			// selected item.
			bool bSelected = (nindex == nHighlightItem && eButtonsState == ButtonsState.GroupBarItemPushed) || ((nindex == nSelectedItem));
			OffsetIconBar(bSelected, ref rcbar);

			Rectangle imageRect = rcbar;
			// Outside Office2003 and Office2007, a pressed icon is nudged one pixel down and one
			// pixel sideways, to the left when mirrored.
			if (bSelected && vStyle != VisualStyle.Office2003 && vStyle != VisualStyle.Office2007)
				imageRect.Offset((isMirrored ? -1 : 1), 1);

			int nIconWidht = 0;
			int nIconHeight = 0;
			float ratio = 0f;

			// The icon is scaled to the bar height less nTxtOffset, keeping its aspect ratio.
			// Example: a bar height of 40 with nTxtOffset 4 gives 36, so a 32 by 32 icon gets
			// ratio 1.125 and width 36.
			nIconHeight = rcbar.Height - nTxtOffset;
			ratio = nIconHeight / (float)item.Icon.Height;
			nIconWidht = (int)(ratio * item.Icon.Width);
			Rectangle destRect = imageRect;
			RectangleF srcRect = RectangleF.Empty;
			// The destination starts as the text rectangle and is then shifted to the image
			// position, so the icon follows wherever the text falls.
			destRect = CalcTextRect(gph, item, destRect);
			LocateImageDestination(item, imageRect, isMirrored, nIconWidht, ref destRect);

			AppendImageSourceRectLogic(imageRect, nIconWidht, item, ratio, isMirrored, rcbar, nIconHeight, item.Icon.Width, item.Icon.Height, item.YChanged, gph, ref srcRect, ref destRect);
			// Draw the image
			bool bitenabled = item.Enabled && this.Enabled;

			// ImageList mode draws the native icon, passing the combined enabled state of item and
			// control; other modes convert the icon to a bitmap first.
			if (this.m_IconRenderingMode == IconRenderingMode.ImageList)
				DrawIconStateHelper(gph, item.Icon, destRect, bitenabled, item);
			else
				DrawImageStateHelper(gph, item.Icon.ToBitmap(), destRect, srcRect, item.Enabled);
		}

		/// <summary>
		/// Returns where an item's text goes within rcbar. The width is the measured text width, X
		/// depends on nAlignment with room left for an icon, and the result is reflected across
		/// rcbar when mirrored.
		/// </summary>
		protected Rectangle CalcTextRectForIcon(System.Drawing.Graphics gph, GroupBarItem group, System.Drawing.Rectangle rcbar)
		{
			Rectangle textRect = rcbar;
			int nWidth = TextRenderer.MeasureText(group.Text, group.Font, rcbar.Size, ItemTextFormat).Width;

			// In stacked mode the icon width is taken as the bar height less nTxtOffset, matching
			// the icon sizing in DrawGroupBarIcon.
			int nIconWidth = c_nIconSize;
			if (bStackedMode)
				nIconWidth = rcbar.Height - nTxtOffset;

			switch (nAlignment)
			{
				case TextAlignment.Left:
					textRect.X = rcbar.X + nTxtOffset;
					// Need to adjust for icon
					if (group.Icon != null)
						textRect.X += (nIconWidth + nTxtOffset);

					break;

				case TextAlignment.Center:
					// Example: rcbar X 0, width 200 and text width 60 centre the text at 70; an
					// icon width of 16 with nTxtOffset 4 adds 10, giving 80.
					textRect.X = rcbar.X + (rcbar.Width - nWidth) / 2;
					if (group.Icon != null)
						textRect.X += (nIconWidth + nTxtOffset) / 2;

					break;

				case TextAlignment.Right:
					// Right alignment leaves nTxtOffset of space on the right and makes no room
					// for an icon.
					textRect.X = rcbar.X + (rcbar.Width - nTxtOffset - nWidth);
					break;
			}

			textRect.Width = nWidth;

			// Handle mirroring
			if (this.GetIsMirrored())
			{
				// Mirroring reflects the rectangle. With x 80 and width 60 in a 200-wide bar
				// starting at 0, the new X is 200 - 140 = 60, so the same gap now sits on the
				// right.
				int x = (textRect.Left - rcbar.Left);
				textRect.X = (rcbar.Right) - (x + textRect.Width);
			}

			return textRect;
		}

		/// <summary>
		/// Draws an icon into rcicon, either enabled or grayed. Enabled square icons go through
		/// Graphics.DrawIcon; every other case draws with DrawState on the device context.
		/// </summary>
		protected void DrawIconStateHelper(Graphics gph, Icon icon, Rectangle rcicon, bool benabled, GroupBarItem item)
		{
			const uint ImageIcon = 0x1;
			const uint CopyReturnOriginal = 0x4;
			const uint DrawStateIcon = 0x3;
			const uint DrawStateDisabled = 0x20;

			if (benabled)
			{
				if (icon.Width == icon.Height)
					gph.DrawIcon(icon, rcicon);
				else
				{
					// GetHdc locks the Graphics until ReleaseHdc, so no GDI+ drawing may run
					// between the two calls.
					IntPtr dc = gph.GetHdc();

					// The icon is copied at rcicon's size before DrawState draws it, and the copy
					// is destroyed right after drawing.
					IntPtr pImage = NativeMethods.CopyImage(icon.Handle,
						ImageIcon, rcicon.Width, rcicon.Height, CopyReturnOriginal);

					NativeMethods.DrawState(dc, IntPtr.Zero, null, pImage,
						IntPtr.Zero, rcicon.Left, rcicon.Top, rcicon.Width, rcicon.Height, DrawStateIcon);

					NativeMethods.DestroyIcon(pImage);

					gph.ReleaseHdc(dc);
				}
			}
			else
			{
				// Need to stretch icon and draw gray
				IntPtr dc = gph.GetHdc();

				// A copy is made only when the width differs. Otherwise the icon's own handle is
				// passed, and bCopied keeps that handle from being destroyed.
				bool bCopied = icon.Width != rcicon.Width;
				IntPtr pImage = bCopied
					? NativeMethods.CopyImage(icon.Handle, ImageIcon, rcicon.Width, rcicon.Height, CopyReturnOriginal)
					: icon.Handle;

				NativeMethods.DrawState(dc, IntPtr.Zero, null, pImage,
					IntPtr.Zero, rcicon.Left, rcicon.Top, rcicon.Width, rcicon.Height, DrawStateIcon | DrawStateDisabled);

				if (bCopied)
					NativeMethods.DestroyIcon(pImage);

				gph.ReleaseHdc(dc);
			}
		}

		/// <summary>
		/// Drawing Stringformat Property for text
		/// </summary>
		protected StringFormat TextStringFormat
		{
			// Builds a new StringFormat on every access from m_sfmtTextFormat. The caller owns it
			// and must dispose it, as HeaderStringFormat does.
			get
			{
				// Start with HidePrefix Base		
				StringFormat sf = new StringFormat(m_sfmtTextFormat);

				// We will make sure trailing space are measured
				// Normally this doesn't matter because
				// we are centering or right aligning
				// but it does matter if they are
				// near aligning		
				sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

				// Mirrored
				if (this.GetIsMirrored())
					sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;

				// Left, Center and Right map to Near, Center and Far. With DirectionRightToLeft
				// set, Near and Far trade sides on screen.
				switch (nAlignment)
				{
					case TextAlignment.Left:
						sf.Alignment = StringAlignment.Near;
						break;

					case TextAlignment.Center:
						sf.Alignment = StringAlignment.Center;
						break;

					case TextAlignment.Right:
						sf.Alignment = StringAlignment.Far;
						break;
				}

				return sf;
			}
		}

		/// <summary>
		/// Drawing Stringformat Property for header
		/// </summary>
		protected StringFormat HeaderStringFormat
		{
			// Starts from m_sfmtHeaderTextFormat and overwrites only alignment, flags, hotkey
			// prefix, line alignment and trimming with the text format's values. Any other setting
			// keeps the header base's value, and the new instance belongs to the caller.
			get
			{
				// Start with HidePrefix Base		
				StringFormat sf = new StringFormat(m_sfmtHeaderTextFormat);

				// Get TextStringFormat
				using (StringFormat sfmt = this.TextStringFormat)
				{
					sf.Alignment = sfmt.Alignment;
					sf.FormatFlags = sfmt.FormatFlags;
					sf.HotkeyPrefix = sfmt.HotkeyPrefix;
					sf.LineAlignment = sfmt.LineAlignment;
					sf.Trimming = sfmt.Trimming;
				}
				return sf;
			}
		}

		private TextFormatFlags ItemTextFormat
		{
			get
			{
				// These are TextRenderer flags for item text: an ellipsis at the end, vertical
				// centring, and right-to-left when mirrored. TextFormatFlags.Default is zero, so
				// Left alignment adds nothing.
				TextFormatFlags flags = TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter;

				// Mirrored
				if (this.GetIsMirrored())
					flags |= TextFormatFlags.RightToLeft;

				switch (nAlignment)
				{
					case TextAlignment.Left:
						flags |= TextFormatFlags.Default;
						break;

					case TextAlignment.Center:
						flags |= TextFormatFlags.HorizontalCenter;
						break;

					case TextAlignment.Right:
						flags |= TextFormatFlags.Right;
						break;
				}

				return flags;
			}
		}

		private TextFormatFlags HeaderTextFormat
		{
			get
			{
				// Headers use exactly the item text flags.
				return ItemTextFormat;
			}
		}

		/// <summary>
		/// Draws GroupBarItem's Text
		/// </summary>
		/// <param name="gph"></param>
		/// <param name="nindex"></param>
		protected virtual void DrawGroupBarText(Graphics gph, int nindex, Rectangle rcbar)
		{
			// Text is laid out in rcbar shrunk by the border constants. A pressed large-image item
			// uses the pressed offset and border sizes instead.
			GroupBarItem group = activeItemsList[nindex] as GroupBarItem;
			if (rcbar.Width <= 0 || rcbar.Height <= 0)
				return;
			// RtL rendering requirement implementation
			// Assign isMirrored flag
			bool isMirrored = this.GetIsMirrored();
			// A pushed highlighted item always counts as selected here, but nSelectedItem counts
			// only in stacked mode, unlike the icon's rule.
			bool bSelected = (nindex == nHighlightItem && eButtonsState == ButtonsState.GroupBarItemPushed)
				|| (bStackedMode && nindex == nSelectedItem);
			if (bSelected && group.LargeImageMode)
			{
				//border height should be same as pressed
				rcbar.X += c_nPressedOffset;
				rcbar.Y += c_nPressedOffset;

				rcbar.Width -= c_nPressedGroupBarItemBorders;
				rcbar.Height -= c_nPressedGroupBarItemBorders;
			}
			else
			{
				rcbar.X += c_nOffset;
				rcbar.Y += c_nOffset;

				rcbar.Width -= c_nGroupBarItemBorders;
				rcbar.Height -= c_nGroupBarItemBorders;
			}
			Rectangle offsetRect = rcbar;
			// This is the same one-pixel pressed nudge as the icon gets, so text and icon move
			// together.
			if (bSelected && (vStyle != VisualStyle.Office2003 && vStyle != VisualStyle.Office2007))
				offsetRect.Offset((isMirrored ? -1 : 1), 1);

			// When mirrored, a text rectangle that starts left of zero is moved back to
			// offsetRect.X.
			Rectangle textRect = this.CalcTextRect(gph, group, offsetRect);

			//VS-74948	Mirrored: Group bar text is getting clipped
			if (isMirrored && textRect.X < 0)
				textRect.X = offsetRect.X;


			// Text is drawn normally only when both the item and the control are enabled;
			// otherwise it is drawn disabled against the Control colour. In both cases it is drawn
			// only if IsTextVisible.
			if (group.Enabled && this.Enabled)
			{
				//Better to check the color is empty and combine the theme based color for ForeColor 
				Color txtColor = group.ForeColorInternal;
				// An unset item colour falls back to the style default. Office2003 uses the
				// selected-highlight colour only for the highlighted item when it is selected or
				// pushed, Office2007 and Office2010 use black for the selected item, and other
				// styles use the control's ForeColor.
				if (txtColor.IsEmpty)
				{
					//Default groupbar item foreColor
					switch (vStyle)
					{
						case VisualStyle.Office2003:
							if (bHighlight && nindex == nHighlightItem)
								txtColor = (nindex == nSelectedItem || eButtonsState == ButtonsState.GroupBarItemPushed) ? Office2003Colors.GroupBarItemTextSelectedHighlightColor : Office2003Colors.GroupBarItemTextColor;
							else
								txtColor = Office2003Colors.GroupBarItemTextColor;
							break;
						case VisualStyle.Office2007:
							txtColor = (nindex == nSelectedItem) ? Color.Black : m_office2007ColorTable.GroupBarItemTextColor;
							break;
						case VisualStyle.Office2010:
							txtColor = (nindex == nSelectedItem) ? Color.Black : m_office2010ColorTable.GroupBarItemTextColor;
							break;
						default:
							txtColor = this.ForeColor;
							break;
					}
				}

				if (group.IsTextVisible)
					TextRenderer.DrawText(gph, group.Text, group.Font, textRect, txtColor, ItemTextFormat);
			}
			else
			{
				if (group.IsTextVisible)
					RenderingHelper.DrawStringDisabled(gph, group.Text, group.Font, SystemColors.Control, textRect, ItemTextFormat);
			}
		}

		/// <summary>
		/// Draws the scrolling thumb
		/// </summary>
		/// <param name="gfxTarget"></param>
		/// <param name="bscrollup"></param>
		/// <param name="rectScroll"></param>
		protected virtual void DrawScrollThumb(Graphics gfxTarget, bool bscrollup, Rectangle rectScroll)
		{
			// Chooses the button state, stores the painted bounds in rcScrollUp or rcScrollDown,
			// then draws in one of three ways: OS theme, a custom Office2007 arrow, or classic
			// ControlPaint.
			ButtonState state = ButtonState.Normal;
			if (bscrollup)
			{
				if (!IsUpScrollButtonEnabled())
					state = ButtonState.Inactive;
				else if (eButtonsState == ButtonsState.ScrollUpPushed)
					state = ButtonState.Pushed;
				rcScrollUp = rectScroll;
			}
			else
			{
				if (!IsDownScrollButtonEnabled())
					state = ButtonState.Inactive;
				else if (eButtonsState == ButtonsState.ScrollDownPushed)
					state = ButtonState.Pushed;
				rcScrollDown = rectScroll;
			}
			// A disabled selected item makes either scroll button inactive.
			GroupBarItem currentItem = activeItemsList[nSelectedItem] as GroupBarItem;

			//If current item is disabled, mark the scroll button state is Inactive
			if (currentItem != null && !currentItem.Enabled)
				state = ButtonState.Inactive;

			// If the scroll timer is running while this button is inactive, scrolling is stopped
			// and eInScroll is reset.
			if (tmrScrolling != null)
			{
				if (tmrScrolling.Enabled)
				{
					if (state == ButtonState.Inactive)
					{
						tmrScrolling.Stop();
						eInScroll = ButtonsState.None;
					}
				}
			}

			bool isMirrored = GetIsMirrored();

			// Draw themed button
			if (XPThemes.IsThemedOS && XPThemes.IsThemeActive && this.UseThemedDrawing)
			{
				const int ArrowButtonPart = 1;
				const int UpNormal = 1;
				const int UpHot = 2;
				const int UpPressed = 3;
				const int UpDisabled = 4;
				const int DownNormal = 5;
				const int DownHot = 6;
				const int DownPressed = 7;
				const int DownDisabled = 8;

				// The theme state id follows eButtonsState, and Inactive then overrides it.
				int idb = 0;
				if (bscrollup)
				{
					if (eButtonsState == ButtonsState.ScrollUpPushed)
						idb = UpPressed;
					else if (eButtonsState == ButtonsState.ScrollUpHot)
						idb = UpHot;
					else
						idb = UpNormal;

					if (state == ButtonState.Inactive)
						idb = UpDisabled;
				}
				else
				{
					if (eButtonsState == ButtonsState.ScrollDownPushed)
						idb = DownPressed;
					else if (eButtonsState == ButtonsState.ScrollDownHot)
						idb = DownHot;
					else
						idb = DownNormal;

					if (state == ButtonState.Inactive)
						idb = DownDisabled;
				}

				// The themed background is inset one pixel at the top and one at the bottom.
				Rectangle rcBounds = new Rectangle(rectScroll.Left, rectScroll.Top + 1, rectScroll.Width, rectScroll.Height - 2);
				tdScrollBar.DrawMirrored = isMirrored;
				tdScrollBar.DrawThemeBackground(gfxTarget, ArrowButtonPart, idb, rcBounds);
			}
			else if (this.vStyle == VisualStyle.Office2007)
			{
				// vStyle is Office2007 in this branch, so GetBackgroundBrush returns a brush
				// rather than null.
				using (Brush bkBrush = GetBackgroundBrush(rectScroll, state))
				{
					gfxTarget.FillRectangle(bkBrush, rectScroll);
				}

				// The arrow is traced in a 9 by 5 box centred on the button, starting 4 pixels
				// left of centre and 2 pixels above it. The point lists step in one-pixel stairs,
				// with the apex at the top for the up button and at the bottom for the down
				// button.
				Point[] points;

				//Draw arrow
				Point pBuffer = new Point((rectScroll.X + rectScroll.Width / 2) - 4, (rectScroll.Y + rectScroll.Height / 2) - 2);
				Size sBufferr = new Size(9, 5);
				Rectangle buffer = new Rectangle(pBuffer, sBufferr);

				if (bscrollup)
				{
					points = new Point[]{new Point(buffer.Left + 4, buffer.Top), new Point(buffer.Left + 4, buffer.Top + 1),
                                            new Point(buffer.Left + 5, buffer.Top + 1),new Point(buffer.Left + 5, buffer.Top + 2),
                                            new Point(buffer.Left + 6, buffer.Top + 2),new Point(buffer.Left + 6, buffer.Top + 3),
                                            new Point(buffer.Left + 7, buffer.Top + 3),new Point(buffer.Left + 7, buffer.Top + 4),
                                            new Point(buffer.Left + 8, buffer.Top + 4),new Point(buffer.Left + 8, buffer.Top + 5),
                                            new Point(buffer.Left + 9, buffer.Top + 5),new Point(buffer.Left, buffer.Top + 6),
                                            new Point(buffer.Left, buffer.Top + 5),new Point(buffer.Left + 1, buffer.Top + 5),
                                            new Point(buffer.Left + 1, buffer.Top + 4),new Point(buffer.Left + 2, buffer.Top + 4),
                                            new Point(buffer.Left + 2, buffer.Top + 3),new Point(buffer.Left + 3, buffer.Top + 3),
                                            new Point(buffer.Left + 3, buffer.Top + 2),new Point(buffer.Left + 4, buffer.Top + 2),};
				}
				else
				{
					points = new Point[]{new Point(buffer.Left + 9, buffer.Top), new Point(buffer.Left + 9, buffer.Top + 1),
                                            new Point(buffer.Left + 8, buffer.Top + 1),new Point(buffer.Left + 8, buffer.Top + 2),
                                            new Point(buffer.Left + 7, buffer.Top + 2),new Point(buffer.Left + 7, buffer.Top + 3),
                                            new Point(buffer.Left + 6, buffer.Top + 3),new Point(buffer.Left + 6, buffer.Top + 4),
                                            new Point(buffer.Left + 5, buffer.Top + 4),new Point(buffer.Left + 5, buffer.Top + 5),
                                            new Point(buffer.Left + 4, buffer.Top + 5),new Point(buffer.Left + 4, buffer.Top + 4),
                                            new Point(buffer.Left + 3, buffer.Top + 4),new Point(buffer.Left + 3, buffer.Top + 3),
                                            new Point(buffer.Left + 2, buffer.Top + 3),new Point(buffer.Left + 2, buffer.Top + 2),
                                            new Point(buffer.Left + 1, buffer.Top + 2),new Point(buffer.Left + 1, buffer.Top + 1),
                                            new Point(buffer.Left, buffer.Top),};
				}
				GraphicsPath path = new GraphicsPath();
				path.AddLines(points);

				Brush brush;
				// Inactive arrows are filled with ControlDark; active arrows get a fixed vertical
				// gradient.
				if (state == ButtonState.Inactive)
				{
					brush = new SolidBrush(SystemColors.ControlDark);
				}
				else
				{
					brush = new LinearGradientBrush(buffer, Color.FromArgb(107, 125, 165), Color.FromArgb(66, 73, 99), LinearGradientMode.Vertical);
				}

				using (Region region = new Region(path))
				{
					gfxTarget.FillRegion(brush, region);
				}
				path.Dispose();

				// A border line is drawn on the top edge of the up button and on the bottom edge
				// of the down button.
				using (Pen borderPen = new Pen(this.m_office2007ColorTable.GroupBarBorderColor))
				{
					if (bscrollup)
						gfxTarget.DrawLine(borderPen, new Point(rectScroll.Left, rectScroll.Top), new Point(rectScroll.Right, rectScroll.Top));
					else
						gfxTarget.DrawLine(borderPen, new Point(rectScroll.Left, rectScroll.Bottom), new Point(rectScroll.Right, rectScroll.Bottom));
				}
				// The brush is created in either branch and is disposed here, after the fill.
				brush.Dispose();
			}
			else
			{
				ScrollButton btnType = (bscrollup) ? ScrollButton.Up : ScrollButton.Down;
				// CMirroredDrawer supplies VirtualGfx and VirtualBounds for drawing with the
				// isMirrored flag applied.
				using (CMirroredDrawer vgfx = new CMirroredDrawer(gfxTarget, rectScroll, isMirrored))
				{
					Graphics gfx = vgfx.VirtualGfx;
					Rectangle rc = vgfx.VirtualBounds;

					ControlPaint.DrawScrollButton(gfx, rc, btnType,
						state | ((bFlatLook == true) ? ButtonState.Flat : ButtonState.Normal));

					// clrTopBorder follows bdrStyle, and each DrawBorder call below uses it as the
					// right-edge colour.
					Color clrTopBorder = SystemColors.Control;
					if (bdrStyle == BorderStyle.Fixed3D)
						clrTopBorder = SystemColors.ControlLightLight;
					else if (bdrStyle == BorderStyle.FixedSingle)
						clrTopBorder = SystemColors.ControlDark;

					GroupBarItem group = activeItemsList[nSelectedItem] as GroupBarItem;
					Color clrBottomBorder = SystemColors.Control;
					if (bscrollup)
					{
						// DrawBorder takes the left, top, right and bottom edges in that order.
						// The up button never gets a left edge. Its top gets a ControlDark line
						// only when a border style is set and the first item is selected, and its
						// bottom uses the selected item's ClientBorderColors.Top.
						if (bdrStyle != BorderStyle.None && nSelectedItem == 0)
							ControlPaint.DrawBorder(gfx, rc, Color.Empty, 0, ButtonBorderStyle.None,
								SystemColors.ControlDark, 1, ButtonBorderStyle.Solid,
								clrTopBorder, 1, ButtonBorderStyle.Solid,	
								group.ClientBorderColors.Top, 1, ButtonBorderStyle.Solid);
						else
							ControlPaint.DrawBorder(gfx, rc,
								Color.Empty, 0, ButtonBorderStyle.None,
								Color.Empty, 0, ButtonBorderStyle.None,
								clrTopBorder, 1, ButtonBorderStyle.Solid,	
								group.ClientBorderColors.Top, 1, ButtonBorderStyle.Solid);
					}
					else
					{
						// The down button's top edge uses ClientBorderColors.Bottom. Its bottom
						// edge gets a border-style colour only when the selected item is the last
						// or second to last, and stays Control otherwise.
						if (nSelectedItem + 1 == activeItemsList.Count || nSelectedItem + 1 == activeItemsList.Count - 1 )
						{
							if (bdrStyle == BorderStyle.Fixed3D)
								clrBottomBorder = SystemColors.ControlLightLight;
							else if (bdrStyle == BorderStyle.FixedSingle)
								clrBottomBorder = SystemColors.ControlDark;

							ControlPaint.DrawBorder(gfx, rc,
								Color.Empty, 0, ButtonBorderStyle.None,
								group.ClientBorderColors.Bottom, 1, ButtonBorderStyle.Solid,
								clrTopBorder, 1, ButtonBorderStyle.Solid,
								clrBottomBorder, 1, ButtonBorderStyle.Solid);	
						}
						else
						{
							ControlPaint.DrawBorder(gfx, rc,
								Color.Empty, 0, ButtonBorderStyle.None,
								group.ClientBorderColors.Bottom, 1, ButtonBorderStyle.Solid,
								clrTopBorder, 1, ButtonBorderStyle.Solid,
								clrBottomBorder, 1, ButtonBorderStyle.Solid);	
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns a new vertical gradient brush for Office2007 or Office2010 and null for any
		/// other style; the caller disposes it. Hot scroll states take precedence over Pushed, and
		/// Inactive uses a fixed flat colour.
		/// </summary>
		private Brush GetBackgroundBrush(Rectangle rect, ButtonState state)
		{
			LinearGradientBrush br = null;
			Color color1 = Color.Empty;
			Color color2 = Color.Empty;

			if (this.vStyle == VisualStyle.Office2007)
			{
				//Use blending for gradient.
				Blend blend = new Blend();

				if (state != ButtonState.Inactive && (eButtonsState == ButtonsState.ScrollDownHot || eButtonsState == ButtonsState.ScrollUpHot))
				{
					color1 = m_office2007ColorTable.GroupBarHighlightColorLight;
					color2 = m_office2007ColorTable.GroupBarHighlightColorDark;
				}
				else if (state == ButtonState.Pushed)
				{
					color1 = m_office2007ColorTable.GroupBarSelectedColorLight;
					color2 = m_office2007ColorTable.GroupBarSelectedColorDark;
				}
				else if (state == ButtonState.Normal)
				{
					color1 = m_office2007ColorTable.GroupBarItemColorLight;
					color2 = m_office2007ColorTable.GroupBarItemColorDark;
				}
				else if (state == ButtonState.Inactive)
				{
					color1 = Color.FromArgb(236, 233, 216);
					color2 = color1;
				}

				// The blend gives color1 at the top, an even mix at 40 percent, full color2 just
				// after at 40.1 percent, and an even mix again at the bottom. This produces a
				// sharp split at 40 percent of the height.
				blend.Positions = new float[] { 0f, 0.4f, 0.401f, 1f };
				blend.Factors = new float[] { 0f, .50f, 1f, .50f };

				br = new LinearGradientBrush(rect, color1, color2, LinearGradientMode.Vertical);
				br.Blend = blend;
			}
			else if (vStyle == VisualStyle.Office2010)
			{
				//Use blending for gradient.
				Blend blend = new Blend();

				if (state != ButtonState.Inactive && (eButtonsState == ButtonsState.ScrollDownHot || eButtonsState == ButtonsState.ScrollUpHot))
				{
					color1 = m_office2010ColorTable.GroupBarHighlightColorLight;
					color2 = m_office2010ColorTable.GroupBarHighlightColorDark;
				}
				else if (state == ButtonState.Pushed)
				{
					color1 = m_office2010ColorTable.GroupBarSelectedColorLight;
					color2 = m_office2010ColorTable.GroupBarSelectedColorDark;
				}
				else if (state == ButtonState.Normal)
				{
					color1 = m_office2010ColorTable.GroupBarItemColorLight;
					color2 = m_office2010ColorTable.GroupBarItemColorDark;
				}
				else if (state == ButtonState.Inactive)
				{
					color1 = Color.FromArgb(236, 233, 216);
					color2 = color1;
				}

				blend.Positions = new float[] { 0f, 0.4f, 0.401f, 1f };
				blend.Factors = new float[] { 0f, .50f, 1f, .50f };

				br = new LinearGradientBrush(rect, color1, color2, LinearGradientMode.Vertical);
				br.Blend = blend;
			}

			return br;
		}

		/// <summary>
		/// Draws the navigation pane.
		/// </summary>
		/// <param name="gph"></param>
		protected virtual void DrawNavigationPane(Graphics gph)
		{
			// Themes based on visual styles hand drawing to OnDrawNavigationPane. Otherwise OS
			// theming takes precedence over vStyle, and any style other than Office2003, 2007 or
			// 2010 uses DrawNavigationPaneOfficeXP.
			Rectangle rcBounds = this.GetBoundedRectangle();

			if (!ThemeHelper.IsVisualStyleBasedTheme(this))
			{
				//// Draw themed button
				if (XPThemes.IsThemedOS && XPThemes.IsThemeActive && this.UseThemedDrawing)
				{
					DrawNavigationPaneThemed(gph, rcBounds);
				}
				//// Otherwise self draw button
				else
				{
					if (vStyle == VisualStyle.Office2003)
						DrawNavigationPaneOffice2003(gph, rcBounds);
					else if (vStyle == VisualStyle.Office2007)
						DrawNavigationPaneOffice2007(gph, rcBounds);
					else if (vStyle == VisualStyle.Office2010)
						DrawNavigationPaneOffice2010(gph, rcBounds);
					else
						DrawNavigationPaneOfficeXP(gph, rcBounds);
				}
			}
			else
			{
				OnDrawNavigationPane(gph, rcBounds);
			}
		}

		protected virtual void DrawNavigationPaneThemed(Graphics gph, Rectangle rcbounds)
		{
			const int ButtonPart = 1;
			const int ButtonNormal = 1;
			const int ButtonHot = 2;
			const int ButtonPressed = 3;

			// The chevron background is drawn with tdButton.DrawMirrored off, while its glyph
			// receives the mirroring flag.
			Rectangle rect = this.GetDropDownButtonRectangle();
			bool mirroredGraphics = GetIsMirrored();
			#region DrawChevronItem

			tdButton.DrawMirrored = false;

			// Draw chevron
			if (this.ShowChevron)
			{
				if (eButtonsState == ButtonsState.DropDownButtonHot)
				{
					tdButton.DrawThemeBackground(gph, ButtonPart, ButtonHot, rect);
					DrawDropdownButton(gph, rect, mirroredGraphics);
				}
				else if (eButtonsState == ButtonsState.DropDownButtonPushed)
				{
					// The pressed glyph is offset one pixel down and one pixel sideways. rect is
					// restored afterwards because the item button layout below starts from it.
					tdButton.DrawThemeBackground(gph, ButtonPart, ButtonPressed, rect);
					rect.Offset((mirroredGraphics ? -1 : 1), 1);
					DrawDropdownButton(gph, rect, mirroredGraphics);
					rect.Offset((mirroredGraphics ? 1 : -1), -1);
				}
				else
				{
					tdButton.DrawThemeBackground(gph, ButtonPart, ButtonNormal, rect);
					DrawDropdownButton(gph, rect, mirroredGraphics);
				}
			}

			// Draw nav pane items
			Rectangle rcButton = rect;
			// Item buttons are laid out at a fixed width beside the chevron. When not mirrored,
			// the first starts at the chevron X (or the bounds' right edge without a chevron)
			// minus width times count, and each steps right: with the chevron at 180, width 24 and
			// three items, they start at 108, 132 and 156. When mirrored, the first starts at the
			// far end and each steps left.
			rcButton.Width = GetNavigationButtonWidth();
			if (mirroredGraphics == true)
			{
				int right = (this.ShowChevron) ? rect.Width : 0;
				rcButton.X += right + (GetNavigationButtonWidth() * (alNavPaneItems.Count - 1));
			}
			else
			{
				int left = (this.ShowChevron) ? rcButton.X : rcbounds.Right;
				rcButton.X = left - (GetNavigationButtonWidth() * alNavPaneItems.Count);
			}

			// When collapsed, no item buttons are drawn. An item with no image or icon for its
			// mode is skipped but still takes its slot, because X advances for every item.
			if (!Collapsed)
			{
				foreach (GroupBarItem item in alNavPaneItems)
				{
					if ((item.LargeImageMode && (item.NavigationPaneImage != null || item.Image != null))
						|| (!item.LargeImageMode && (item.NavigationPaneIcon != null || item.Icon != null)))
					{
						int index = activeItemsList.IndexOf(item);

						// Hot takes precedence over pressed: a highlighted item draws hot even
						// when it is selected.
						if (bHighlight == true && index == nHighlightItem)
							tdButton.DrawThemeBackground(gph, ButtonPart, ButtonHot, rcButton);
						else if (index == nSelectedItem)
							tdButton.DrawThemeBackground(gph, ButtonPart, ButtonPressed, rcButton);
						else
							tdButton.DrawThemeBackground(gph, ButtonPart, ButtonNormal, rcButton);
						
						DrawNevigationItemIcon(gph, item, rcButton);
					}
					rcButton.X = rcButton.X + ((mirroredGraphics) ? -GetNavigationButtonWidth() : GetNavigationButtonWidth());
				}
			}

			#endregion //DrawChevronItem
		}

		protected virtual void DrawNevigationItemIcon(System.Drawing.Graphics gph, GroupBarItem item, System.Drawing.Rectangle rcbutton)
		{
			// The image is centred in the button as a c_nIconSize square.
			Rectangle rc = new Rectangle(
				rcbutton.Left + (rcbutton.Width - c_nIconSize) / 2,
				rcbutton.Top + (rcbutton.Height - c_nIconSize) / 2,
				c_nIconSize, c_nIconSize);

			// NavigationPaneImage or NavigationPaneIcon is preferred, falling back to Image or
			// Icon according to LargeImageMode.
			if (item.LargeImageMode)
			{
				Image img = null;
				if (item.NavigationPaneImage != null)
					img = item.NavigationPaneImage;
				else
					img = item.Image;
				if (img != null)
				{
					RectangleF srcRect = new RectangleF(0, 0, img.Width, img.Height);
					this.DrawImageStateHelper(gph, img, rc, srcRect, item.Enabled);
				}
			}
			else
			{
				System.Drawing.Icon icon = null;
				if (item.NavigationPaneIcon != null)
					icon = item.NavigationPaneIcon;
				else
					icon = item.Icon;
				if (icon != null)
				{
					// In Default mode the icon is converted to a bitmap, drawn through
					// DrawImageStateHelper and disposed right after. Modes other than ImageList
					// and Default draw nothing here.
					if (this.m_IconRenderingMode == IconRenderingMode.ImageList)
						this.DrawIconStateHelper(gph, icon, rc, item.Enabled, item);
					else if (this.m_IconRenderingMode == IconRenderingMode.Default)
					{
						Bitmap bmp = icon.ToBitmap();
						this.DrawImageStateHelper(gph, bmp, rc, new RectangleF(0, 0, bmp.Width, bmp.Height), item.Enabled);
						bmp.Dispose();
					}
				}

			}
		}
	}
}
