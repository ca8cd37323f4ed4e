/*
 * Paints the navigation pane, a strip along the bottom of the control, in four flavours:
 * Office2003, Office2007, Office2010, and a classic path that also covers Metro and Office2016.
 * Each method takes the bottom GetNavigationPaneHeight() pixels of rcbounds as the pane and fills
 * its background. When ShowChevron is set, it draws the drop-down button from
 * GetDropDownButtonRectangle(). It then lays out one fixed-width cell per entry in alNavPaneItems,
 * packed against the chevron. It reads the control's shared state (eButtonsState, nSelectedItem,
 * nHighlightItem, bHighlight, Collapsed) and matches each item to that state by its position in
 * activeItemsList.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Xml.Serialization;
using Microsoft.Win32;

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Design;


namespace Syncfusion.Windows.Forms.Tools
{
	#region GroupBar Class
	/// <summary>
	/// Group Bar
	/// </summary>
	public partial class GroupBar : ScrollControl, IIntegratedScrollContainer, IGroupBarDesignerInvoke, ISupportInitialize
	{
		#region Operations

        // NavPane drawing code

		virtual protected void DrawNavigationPaneOffice2003(Graphics gph, Rectangle rcbounds)
		{
			// The pane is the bottom strip of rcbounds: for a Bottom of 300 and a pane height of
			// 32, the pane starts at Y 268 and runs the full width.
			Rectangle rcPane = new Rectangle(rcbounds.Left, 
				rcbounds.Bottom - GetNavigationPaneHeight(),
				rcbounds.Width, 
				GetNavigationPaneHeight());

			// Read once and used for both the chevron and the icon layout, so both always agree on
			// direction.
			bool mirrored = GetIsMirrored();
			// Fill in header space.
			if (rcPane.Width > 0 && rcPane.Height > 0)
			{
				// The size guard is needed because a LinearGradientBrush cannot be built on a
				// rectangle with zero width or height; a collapsed or tiny control would otherwise
				// throw during painting.
				LinearGradientBrush brush = new LinearGradientBrush
					(rcPane,
                    Office2003Colors.MenuMarginColorLight,
                    Office2003Colors.MenuMarginColorDark,
					LinearGradientMode.Vertical);
				gph.FillRectangle(brush, rcPane);
				brush.Dispose();
			}
			// draw header buttons
			// Dropdown navigation pane
			Rectangle rcButton = GetDropDownButtonRectangle();
			if (ShowChevron)
			{
				// A hot chevron gets the light-to-dark highlight gradient, and a pushed one gets
				// the selected-highlight colours with dark first, so it reads as pressed. In any
				// other state nothing is filled and the pane gradient shows through.
				if (eButtonsState == ButtonsState.DropDownButtonHot) 
					// Fill button background.
				{
					LinearGradientBrush brush = new LinearGradientBrush
						(rcButton,
                        Office2003Colors.GroupBarHighlightColorLight,
                        Office2003Colors.GroupBarHighlightColorDark,
						LinearGradientMode.Vertical);
					gph.FillRectangle(brush, rcButton);
					brush.Dispose();
				}
				else if (eButtonsState == ButtonsState.DropDownButtonPushed) 
					// Fill button background.
				{
					LinearGradientBrush brush = new LinearGradientBrush
						(rcButton,
                        Office2003Colors.GroupBarSelectedHighlightColorDark,
                        Office2003Colors.GroupBarSelectedHighlightColorLight,
						LinearGradientMode.Vertical);
					gph.FillRectangle(brush, rcButton);
					brush.Dispose();
				}
				
				// The glyph is drawn after the fill so it sits on top of it.
				DrawDropdownButton(gph,rcButton,mirrored);
			}

            // The icon cells reuse the chevron rectangle's Y and Height, so
            // GetDropDownButtonRectangle() drives the row's vertical placement even when the
            // chevron is hidden.
            Rectangle rcIcon = rcButton;
			rcIcon.Width = GetNavigationButtonWidth();
			if (mirrored)
			{
				int iChevronButtonWidth = ShowChevron ? rcButton.Width : 0;
				// Mirrored layout starts past the chevron and jumps to the last cell, then steps
				// leftward. With the chevron at X 0 and width 20, a cell width of 24 and 3 items,
				// the cells are at 68, 44 and 20.
				rcIcon.X += iChevronButtonWidth + (GetNavigationButtonWidth() * (alNavPaneItems.Count - 1));
			}
			else
			{
				// Unmirrored cells end where the chevron begins, or at the right edge of rcbounds
				// without a chevron. With the chevron at X 170, a width of 24 and 3 items, the
				// first cell is at 98 and the cells sit at 98, 122 and 146.
				int iButtonExtent = ShowChevron ? rcIcon.X : rcbounds.Right ;
				rcIcon.X = iButtonExtent - (GetNavigationButtonWidth() * alNavPaneItems.Count);
			}
					
			// When collapsed, no item cells are painted, but the top border below is still drawn.
			if (!Collapsed)
			{
				foreach (GroupBarItem item in alNavPaneItems)
				{
					// Selection and hover are compared by index in activeItemsList, not by
					// position in alNavPaneItems, so the two lists may hold items in different
					// orders.
					int index = activeItemsList.IndexOf(item);
					// fill item i background
					if (index == nSelectedItem)
					{
                        LinearGradientBrush brush = null ;
						// A selected item under the mouse gets the selected-highlight gradient
						// (dark first); otherwise it gets the plain selected gradient.
						if (bHighlight && index == nHighlightItem) 
						{
						        brush = new LinearGradientBrush
							(rcIcon,
                            Office2003Colors.GroupBarSelectedHighlightColorDark,
                            Office2003Colors.GroupBarSelectedHighlightColorLight,
							LinearGradientMode.Vertical);
						}
						else 
						{
							brush = new LinearGradientBrush
								(rcIcon,
                                Office2003Colors.GroupBarSelectedColorLight,
                                Office2003Colors.GroupBarSelectedColorDark,
								LinearGradientMode.Vertical);
						}
						gph.FillRectangle(brush, rcIcon);
						brush.Dispose();
					}
					else if (bHighlight && index == nHighlightItem) 
					{
						LinearGradientBrush brush = null ;
						if (eButtonsState == ButtonsState.GroupBarItemPushed) 
						{
							brush = new LinearGradientBrush
								(rcIcon,
                                Office2003Colors.GroupBarSelectedHighlightColorDark,
                                Office2003Colors.GroupBarSelectedHighlightColorLight,
								LinearGradientMode.Vertical);
						}
						else 
						{
							brush = new LinearGradientBrush
								(rcIcon,
                                Office2003Colors.GroupBarHighlightColorLight,
                                Office2003Colors.GroupBarHighlightColorDark,
								LinearGradientMode.Vertical);
						}
						gph.FillRectangle(brush, rcIcon);
						brush.Dispose();
					} 

					// draw item icon
					DrawNevigationItemIcon(gph, item, rcIcon);

					// Advances one cell, leftward when mirrored, matching the start positions
					// computed above.
					rcIcon.X = rcIcon.X + (mirrored ? -GetNavigationButtonWidth() : GetNavigationButtonWidth());
				}
			}
		
			// draw border
			Pen pen = new Pen(Office2003Colors.CommandBarDropDownColorDark, 1f);
			// A one-pixel line along the pane's top separates it from the content above; Right - 1
			// keeps the line inside the pane, because Right is exclusive.
			gph.DrawLine(pen, new Point(rcPane.Left,rcPane.Top), new Point(rcPane.Right - 1,rcPane.Top));

			pen.Dispose();
		}
		/// <summary>
		/// Uses the same layout and state rules as the Office2003 painter, with colours from
		/// m_office2007ColorTable and a Blend on each gradient. Unlike Office2003, the buttons,
		/// icons and border are all inside the size guard, so a zero-size pane draws nothing at
		/// all.
		/// </summary>
		virtual protected void DrawNavigationPaneOffice2007(Graphics gph, Rectangle rcbounds)
		{
			
			Rectangle rcPane = new Rectangle(rcbounds.Left, 
				rcbounds.Bottom - GetNavigationPaneHeight(),
				rcbounds.Width, 
				GetNavigationPaneHeight());

			bool mirrored = GetIsMirrored();
			// Fill in header space.
			if (rcPane.Width > 0 && rcPane.Height > 0)
			{
				LinearGradientBrush brush = new LinearGradientBrush
					(rcPane,
                    m_office2007ColorTable.GroupBarItemColorLight,
                    m_office2007ColorTable.GroupBarItemColorDark,
					LinearGradientMode.Vertical);
				// Blend factors give the fraction of the end colour at each position. Here the
				// gradient climbs to 60% by 40% of the height, jumps to 100% at 40.1%, and eases
				// back to 60% at the bottom, which produces a hard two-band step.
				Blend blend = new Blend();
				blend.Positions = new float[]{0f,0.4f,0.401f,1f};
				blend.Factors = new float[]{0f,0.6f,1f,0.6f};
				brush.Blend = blend;
				gph.FillRectangle(brush, rcPane);
				brush.Dispose();
				
				// draw header buttons
				// Dropdown navigation pane
				Rectangle rcButton = GetDropDownButtonRectangle();
				if (ShowChevron)
				{
					if (eButtonsState == ButtonsState.DropDownButtonHot) 
						// Fill button background.
					{
						LinearGradientBrush brushz = new LinearGradientBrush
							(rcButton,
                            m_office2007ColorTable.GroupBarHighlightColorLight,
                            m_office2007ColorTable.GroupBarHighlightColorDark,
							LinearGradientMode.Vertical);
						// The one Blend instance is reused for every fill, so Positions and
						// Factors are reset before each assignment; a fill never relies on values
						// left by an earlier branch.
						blend.Positions = new float[]{0f,0.4f,0.401f,1f};
						blend.Factors = new float[]{0f,0.6f,1f,0.6f};
						brushz.Blend = blend;
						gph.FillRectangle(brushz, rcButton);
						brushz.Dispose();
					}
					else if (eButtonsState == ButtonsState.DropDownButtonPushed) 
						// Fill button background.
					{
						LinearGradientBrush brushzs = new LinearGradientBrush
							(rcButton,
                            m_office2007ColorTable.GroupBarSelectedHighlightColorLight,
                            m_office2007ColorTable.GroupBarSelectedHighlightColorDark,
							LinearGradientMode.Vertical);
						blend.Positions = new float[]{0f,0.4f,0.401f,1f};
						// The pushed chevron uses a different curve: it starts at 20%, steps to
						// full at 40.1%, and returns to the start colour at the bottom.
						blend.Factors = new float[]{0.2f,0.6f,1f,0f};
						brushzs.Blend = blend;
						gph.FillRectangle(brushzs, rcButton);
						brushzs.Dispose();
					}
					
					DrawDropdownButton(gph,rcButton,mirrored);
				}

                Rectangle rcIcon = rcButton;
				rcIcon.Width = GetNavigationButtonWidth();
				if (mirrored)
				{
					int iChevronButtonWidth = ShowChevron ? rcButton.Width : 0;
					rcIcon.X += iChevronButtonWidth + (GetNavigationButtonWidth() * (alNavPaneItems.Count - 1));
				}
				else
				{
					int iButtonExtent = ShowChevron ? rcIcon.X : rcbounds.Right ;
					rcIcon.X = iButtonExtent - (GetNavigationButtonWidth() * alNavPaneItems.Count);
				}
					
				if (!Collapsed)
				{
					foreach (GroupBarItem item in alNavPaneItems)
					{
						int index = activeItemsList.IndexOf(item);
						// fill item i background
						if (index == nSelectedItem)
						{
							LinearGradientBrush brushs = null ;
							if (bHighlight && index == nHighlightItem) 
							{
								brushs = new LinearGradientBrush
									(rcIcon,
                                    m_office2007ColorTable.GroupBarSelectedHighlightColorLight,
                                    m_office2007ColorTable.GroupBarSelectedHighlightColorDark,
									LinearGradientMode.Vertical);
							}
							else 
							{
								brushs = new LinearGradientBrush
									(rcIcon,
                                    m_office2007ColorTable.GroupBarSelectedColorLight,
                                    m_office2007ColorTable.GroupBarSelectedColorDark,
									LinearGradientMode.Vertical);
							}
							// Both selected variants share the pushed-style curve, which is
							// applied after whichever brush was chosen.
							blend.Positions = new float[]{0f,0.4f,0.401f,1f};
							blend.Factors = new float[]{0.2f,0.6f,1f,0f};
							brushs.Blend = blend;
							gph.FillRectangle(brushs, rcIcon);
							brushs.Dispose();
						}
						else if (bHighlight && index == nHighlightItem) 
						{
							LinearGradientBrush brushsh = null ;
							if (eButtonsState == ButtonsState.GroupBarItemPushed) 
							{
								brushsh = new LinearGradientBrush
									(rcIcon,
                                    m_office2007ColorTable.GroupBarSelectedHighlightColorLight,
                                    m_office2007ColorTable.GroupBarSelectedHighlightColorDark,
									LinearGradientMode.Vertical);
								// In the hovered branch, each case sets its own curve
								// (pushed-style or hot-style) before the single Blend assignment
								// below.
								blend.Positions = new float[]{0f,0.4f,0.401f,1f};
								blend.Factors = new float[]{0.2f,0.6f,1f,0f};
							}
							else 
							{
								brushsh = new LinearGradientBrush
									(rcIcon,
                                    m_office2007ColorTable.GroupBarHighlightColorLight,
                                    m_office2007ColorTable.GroupBarHighlightColorDark,
									LinearGradientMode.Vertical);
								blend.Positions = new float[]{0f,0.4f,0.401f,1f};
								blend.Factors = new float[]{0,0.6f,1f,0.6f};
							}
							brushsh.Blend = blend;
							gph.FillRectangle(brushsh, rcIcon);
							brushsh.Dispose();
						} 

						// draw item icon
						DrawNevigationItemIcon(gph, item, rcIcon);

						// Advances to the next cell, leftward when mirrored.
						rcIcon.X = rcIcon.X + (mirrored ? -GetNavigationButtonWidth() : GetNavigationButtonWidth());
					}
				}
		
				// draw border
				Pen pen = new Pen(m_office2007ColorTable.GroupBarBorderColor, 1f);
				// Draws the top separator in the colour table's border colour, inside the guard.
				gph.DrawLine(pen, new Point(rcPane.Left,rcPane.Top), new Point(rcPane.Right - 1,rcPane.Top));

				pen.Dispose();
			}
		}
		/// <summary>
		/// Mirrors the Office2007 painter step for step, with colours from m_office2010ColorTable.
		/// It draws no top border line after the items.
		/// </summary>
		virtual protected void DrawNavigationPaneOffice2010(Graphics gph, Rectangle rcbounds)
		{
			Rectangle rcPane = new Rectangle(rcbounds.Left, 
				rcbounds.Bottom - GetNavigationPaneHeight(),
				rcbounds.Width, 
				GetNavigationPaneHeight());

			bool mirrored = GetIsMirrored();
			// Fill in header space.
			if (rcPane.Width > 0 && rcPane.Height > 0)
			{
				LinearGradientBrush brush = new LinearGradientBrush
					(rcPane,
                    m_office2010ColorTable.GroupBarItemColorLight,
                    m_office2010ColorTable.GroupBarItemColorDark,
					LinearGradientMode.Vertical);
				// Same banded curve as the Office2007 pane: 0 at the top, 60% at 40%, full at
				// 40.1%, 60% at the bottom.
				Blend blend = new Blend();
				blend.Positions = new float[]{0f,0.4f,0.401f,1f};
				blend.Factors = new float[]{0f,0.6f,1f,0.6f};
				brush.Blend = blend;
				gph.FillRectangle(brush, rcPane);
				brush.Dispose();
				
				// draw header buttons
				// Dropdown navigation pane
				Rectangle rcButton = GetDropDownButtonRectangle();
				if (ShowChevron)
				{
					if (eButtonsState == ButtonsState.DropDownButtonHot) 
						// Fill button background.
					{
						LinearGradientBrush brushz = new LinearGradientBrush
							(rcButton,
                            m_office2010ColorTable.GroupBarHighlightColorLight,
                            m_office2010ColorTable.GroupBarHighlightColorDark,
							LinearGradientMode.Vertical);
						// Resets the shared Blend to the hot curve before assigning it to this
						// brush.
						blend.Positions = new float[]{0f,0.4f,0.401f,1f};
						blend.Factors = new float[]{0f,0.6f,1f,0.6f};
						brushz.Blend = blend;
						gph.FillRectangle(brushz, rcButton);
						brushz.Dispose();
					}
					else if (eButtonsState == ButtonsState.DropDownButtonPushed) 
						// Fill button background.
					{
						LinearGradientBrush brushzs = new LinearGradientBrush
							(rcButton,
                            m_office2010ColorTable.GroupBarSelectedHighlightColorLight,
                            m_office2010ColorTable.GroupBarSelectedHighlightColorDark,
							LinearGradientMode.Vertical);
						// The pressed curve starts at 20% and ends on the start colour.
						blend.Positions = new float[]{0f,0.4f,0.401f,1f};
						blend.Factors = new float[]{0.2f,0.6f,1f,0f};
						brushzs.Blend = blend;
						gph.FillRectangle(brushzs, rcButton);
						brushzs.Dispose();
					}
					
					DrawDropdownButton(gph,rcButton,mirrored);
				}

				Rectangle rcIcon = rcButton;
				rcIcon.Width = GetNavigationButtonWidth();
				if (mirrored)
				{
					int iChevronButtonWidth = ShowChevron ? rcButton.Width : 0;
					rcIcon.X += iChevronButtonWidth + (GetNavigationButtonWidth() * (alNavPaneItems.Count - 1));
				}
				else
				{
					int iButtonExtent = ShowChevron ? rcIcon.X : rcbounds.Right ;
					rcIcon.X = iButtonExtent - (GetNavigationButtonWidth() * alNavPaneItems.Count);
				}
					
				if (!Collapsed)
				{
					foreach (GroupBarItem item in alNavPaneItems)
					{
						int index = activeItemsList.IndexOf(item);
						// fill item i background
						if (index == nSelectedItem)
						{
							LinearGradientBrush brushs = null ;
							if (bHighlight && index == nHighlightItem) 
							{
								brushs = new LinearGradientBrush
									(rcIcon,
                                    m_office2010ColorTable.GroupBarSelectedHighlightColorLight,
                                    m_office2010ColorTable.GroupBarSelectedHighlightColorDark,
									LinearGradientMode.Vertical);
							}
							else 
							{
								brushs = new LinearGradientBrush
									(rcIcon,
                                    m_office2010ColorTable.GroupBarSelectedColorLight,
                                    m_office2010ColorTable.GroupBarSelectedColorDark,
									LinearGradientMode.Vertical);
							}
							// Selected cells get the pressed curve whether or not they are
							// hovered.
							blend.Positions = new float[]{0f,0.4f,0.401f,1f};
							blend.Factors = new float[]{0.2f,0.6f,1f,0f};
							brushs.Blend = blend;
							gph.FillRectangle(brushs, rcIcon);
							brushs.Dispose();
						}
						else if (bHighlight && index == nHighlightItem) 
						{
							LinearGradientBrush brushsh = null ;
							if (eButtonsState == ButtonsState.GroupBarItemPushed) 
							{
								brushsh = new LinearGradientBrush
									(rcIcon,
                                    m_office2010ColorTable.GroupBarSelectedHighlightColorLight,
                                    m_office2010ColorTable.GroupBarSelectedHighlightColorDark,
									LinearGradientMode.Vertical);
								// The pushed hover uses the pressed curve, and the plain hover in
								// the other branch uses the hot curve.
								blend.Positions = new float[]{0f,0.4f,0.401f,1f};
								blend.Factors = new float[]{0.2f,0.6f,1f,0f};
							}
							else 
							{
								brushsh = new LinearGradientBrush
									(rcIcon,
                                    m_office2010ColorTable.GroupBarHighlightColorLight,
                                    m_office2010ColorTable.GroupBarHighlightColorDark,
									LinearGradientMode.Vertical);
								blend.Positions = new float[]{0f,0.4f,0.401f,1f};
								blend.Factors = new float[]{0,0.6f,1f,0.6f};
							}
							brushsh.Blend = blend;
							gph.FillRectangle(brushsh, rcIcon);
							brushsh.Dispose();
						} 

						// draw item icon
						DrawNevigationItemIcon(gph, item, rcIcon);

                        // Steps to the next cell, leftward when mirrored.
                        rcIcon.X = rcIcon.X + (mirrored ? -GetNavigationButtonWidth() : GetNavigationButtonWidth());
					}
				}
			}
		}
		/// <summary>
		/// The classic painter fills no pane background. It paints the chevron and item cells
		/// either as system 3D buttons or, for Metro and the Office2016 styles, as flat solid
		/// fills.
		/// </summary>
		virtual protected void DrawNavigationPaneOfficeXP(Graphics gph, Rectangle rcbounds)
		{
			// draw Overflow buttons
			Rectangle rcButton = GetDropDownButtonRectangle();
			// Only a pushed chevron maps to ButtonState.Pushed; a hot or idle chevron draws as
			// Normal.
			System.Windows.Forms.ButtonState state = ButtonsState.DropDownButtonPushed == eButtonsState ? ButtonState.Pushed : ButtonState.Normal;
			bool mirrored = GetIsMirrored();
			if (ShowChevron)
			{
				// Classic button painting goes through the drawer's VirtualGfx and VirtualBounds,
				// built from rcButton and the mirrored flag.
				using (CMirroredDrawer cmirror = new CMirroredDrawer(gph, rcButton, mirrored))
				{
					Graphics gg = cmirror.VirtualGfx;
					Rectangle virtualrect = cmirror.VirtualBounds;
					if (virtualrect.Width > 0 && virtualrect.Height > 0)
					{
                        // Metro paints the chevron plain white, and the four Office2016 styles use
                        // the colour object's header back colour. All other styles get a
                        // ControlPaint button, which is flat when bFlatLook is set.
                        if (VisualStyle == VisualStyle.Metro)
                        {
                            SolidBrush brush = new SolidBrush(Color.White);
                            gph.FillRectangle(brush, virtualrect);
                            brush.Dispose();
                        }
                        else if (VisualStyle == VisualStyle.Office2016Black || VisualStyle == VisualStyle.Office2016Colorful || VisualStyle == VisualStyle.Office2016DarkGray || VisualStyle == VisualStyle.Office2016White)
                        {
                            SolidBrush brush = new SolidBrush(color.HeaderBackColor);
                            gph.FillRectangle(brush, virtualrect);
                            brush.Dispose();
                        }
                        else
                            ControlPaint.DrawButton(gg, virtualrect, state | (bFlatLook ? ButtonState.Flat : 0));

						// Hot and pushed chevrons get an overlay one pixel smaller than the
						// bounds. Styled themes fill it with a hover colour; classic draws a
						// raised edge on the right and bottom.
						if (eButtonsState == ButtonsState.DropDownButtonHot ||
							eButtonsState == ButtonsState.DropDownButtonPushed)
						{
							Rectangle r = new Rectangle(virtualrect.Left, virtualrect.Top, virtualrect.Width - 1, virtualrect.Height - 1);
                            if (VisualStyle == VisualStyle.Metro)
                            {
                                SolidBrush brush = new SolidBrush(HeaderBackColor);
                                gph.FillRectangle(brush, r);
                                brush.Dispose();
                            }
                            else if (VisualStyle == VisualStyle.Office2016Black || VisualStyle == VisualStyle.Office2016Colorful || VisualStyle == VisualStyle.Office2016DarkGray || VisualStyle == VisualStyle.Office2016White)
                            {
                                SolidBrush brush = new SolidBrush(color.OverflowHoverColor);
                                gph.FillRectangle(brush, r);
                                brush.Dispose();
                            }
                            else
								ControlPaint.DrawBorder3D(gg, r, Border3DStyle.Raised, Border3DSide.Right | Border3DSide.Bottom);
						}
					}
				}
				// A pushed chevron glyph is nudged one pixel down and outward so it looks pressed.
				// The nudge is then undone, because rcButton seeds the icon layout just below.
				if (eButtonsState == ButtonsState.DropDownButtonPushed && VisualStyle != VisualStyle.Metro)
				{
					rcButton.Offset(mirrored ? -1 : 1, 1);
					DrawDropdownButton(gph, rcButton, mirrored);
					rcButton.Offset(mirrored ? 1 : -1, -1);
				}
				else
					DrawDropdownButton(gph, rcButton, mirrored);
			}

			// Uses the same cell layout as the Office painters. Width comes from
			// GetNavigationButtonWidth(), and cells are packed against the chevron or the right
			// edge.
			Rectangle rcIcon = rcButton;
			rcIcon.Width = GetNavigationButtonWidth();
			if (mirrored)
			{
				int iChevronButtonWidth = ShowChevron ? rcButton.Width : 0;
				rcIcon.X += iChevronButtonWidth + (GetNavigationButtonWidth() * (alNavPaneItems.Count - 1));
			}
			else
			{
				int iButtonExtent = ShowChevron ? rcIcon.X : rcbounds.Right;
				rcIcon.X = iButtonExtent - (GetNavigationButtonWidth() * alNavPaneItems.Count);
			}  
			// nHighlightItem >= 0 is tested first, so the activeItemsList indexer is never reached
			// with -1. Contains limits this highlight to items actually shown in the pane.
			if (bBarHighlight && bHighlight &&
				nHighlightItem >= 0 && alNavPaneItems.Contains(activeItemsList[nHighlightItem]))
			{
				// Highlight current one
				Rectangle r = GetGroupBarItemBounds(nHighlightItem);
				r.Width -= 1;
				r.Height -= 1;
				if (mirrored)
				{
					r.X += 1;
				}

				using (CMirroredDrawer cmirror = new CMirroredDrawer(gph, r, mirrored))
                {
                    // Metro uses HeaderBackColor, the Office2016 styles use the colour object's
                    // overflow hover colour, and all others use the system highlight colour.
                    if (VisualStyle == VisualStyle.Metro)
                    {
                        SolidBrush brush = new SolidBrush(HeaderBackColor);
                        gph.FillRectangle(brush, cmirror.VirtualBounds);
                        brush.Dispose();
                    }
                    else if (VisualStyle == VisualStyle.Office2016Colorful || VisualStyle == VisualStyle.Office2016White || VisualStyle == VisualStyle.Office2016DarkGray || VisualStyle == VisualStyle.Office2016Black)
                    {
                        SolidBrush brush = new SolidBrush(color.OverflowHoverColor);
                        gph.FillRectangle(brush, cmirror.VirtualBounds);
                        brush.Dispose();
                    }
                    else
                    {
                        SolidBrush brush = new SolidBrush(SystemColors.Highlight);
                        gph.FillRectangle(brush, cmirror.VirtualBounds);
                        brush.Dispose();
                    }
                        
				}
            }

			if (!Collapsed)
			{
				foreach (GroupBarItem item in alNavPaneItems)
				{
                    // An item lacking an image for its current mode is skipped entirely: Large
                    // mode needs NavigationPaneImage or Image, and small mode needs
                    // NavigationPaneIcon or Icon. Its cell is still counted, leaving a blank slot.
                    if ((item.LargeImageMode && (item.NavigationPaneImage != null || item.Image != null)) ||
                        (!item.LargeImageMode && (item.NavigationPaneIcon != null || item.Icon != null)))
                    {				
					int index = activeItemsList.IndexOf(item);				
					// A cell draws pushed when its item is selected, or when it is hovered while
					// the mouse is down on an item.
					ButtonState statee = ((nHighlightItem == index && 
                        eButtonsState == ButtonsState.GroupBarItemPushed) ||
						nSelectedItem == index) ? ButtonState.Pushed : ButtonState.Normal;
					
					if( bFlatLook )
						statee |= ButtonState.Flat;
					
					// A disabled item adds Inactive, so ControlPaint draws the button greyed.
					if(!item.Enabled)
						statee |= ButtonState.Inactive;
					
					using (CMirroredDrawer cmirror = new CMirroredDrawer(gph, rcIcon, mirrored))
                    {
                        // Metro and the Office2016 styles draw no button frame; only the icon is
                        // painted for them.
                        if (VisualStyle != VisualStyle.Metro && VisualStyle != VisualStyle.Office2016Colorful && VisualStyle != VisualStyle.Office2016White && VisualStyle != VisualStyle.Office2016DarkGray && VisualStyle != VisualStyle.Office2016Black)
                        {
                            ControlPaint.DrawButton(cmirror.VirtualGfx, cmirror.VirtualBounds, statee);
                        }
                    }

					DrawNevigationItemIcon(gph, item, rcIcon);
                    }
					// This advance sits outside the image check, so skipped items still consume
					// their cell's width.
					rcIcon.X = rcIcon.X + (mirrored ? -GetNavigationButtonWidth() : GetNavigationButtonWidth());
				}
			}
		}
		#endregion
	}
	#endregion
}
