/*
 * Paints Office 2007 blue-themed headers, push buttons, combo box and spin buttons, check boxes
 * and radio buttons onto a Graphics surface. It also hands out fixed border and drop-area colors.
 * Each Draw method returns early on a zero width or height, then picks colors from the state and
 * paints with GDI+ brushes and pens that it creates and disposes itself. One static icon painter
 * is created by the first constructor call and shared by every instance; the combo box and spin
 * button methods use it to draw their arrows. The check box and radio methods test ButtonState
 * bits and share GetOffice2007BorderPen for their outer border.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Syncfusion.Drawing;
using Syncfusion.ComponentModel;
using Syncfusion.Windows.Forms.CellGrid.Collections.ComponentModel;


namespace Syncfusion.Windows.Forms
{
	/// <summary>
	///	Implements the Office 2007 Blue theme for drawings required for the whole controls..
	/// </summary>
	public class ColorStylesOffice2007Blue : Disposable, IColorStylesDrawing
	{
		#region IColorStylesDrawing Members		
		
		/// <summary>
		/// Set once in the constructor; only the ColorStyle property reads it.
		/// </summary>
		private ColorStyles colorStyle;
		/// <summary>
		/// Shared by every instance; it is created on the first constructor call and reused
		/// afterwards.
		/// </summary>
		private static IconPaint iconPainter = null;

		public ColorStylesOffice2007Blue(ColorStyles style)
		{
			colorStyle = style ;

			if( iconPainter == null ) 
			{
				// Given a prefix ending in ".Images." and the shared assembly; later PaintIcon
				// calls pass only file names such as "Down.png".
				iconPainter = new IconPaint( SharedBaseAssembly.RootNamespace+ ".Images.",SharedBaseAssembly.Assembly ) ;
			}
		}

		public void DrawHeaderStyle(Graphics g, Rectangle rect, ThemedHeaderDrawing.HeaderState state)
		{	
			ColorBlend cb = new ColorBlend(12);
	        
			// Twelve stops, so the Off2007Colors arrays assigned to cb.Colors must hold exactly
			// twelve colors, or setting InterpolationColors throws.
			cb.Positions = new float[] {0f,0.1f,0.15f,0.2f,0.25f,0.45f,0.54f,0.65f,0.75f,0.8f,0.9f,1f};
			LinearGradientBrush linBrush;
			// LinearGradientBrush throws on an empty rectangle, so this check must stay ahead of
			// any brush creation.
			if (rect.Height == 0 || rect.Width == 0)
				return;

			// Normal uses a plain two-color vertical gradient; the blend is not applied.
			if(state == ThemedHeaderDrawing.HeaderState.Normal)
			{
				linBrush = new LinearGradientBrush(rect,Color.FromArgb(239,245,251),Color.FromArgb(225,236,250),LinearGradientMode.Vertical);
				g.FillRectangle(linBrush,rect);
				linBrush.Dispose();
				return;
			}
			else if(state == ThemedHeaderDrawing.HeaderState.Pressed)
			{
				// The twelve-color blend replaces the brush's start and end colors.
				cb.Colors=Off2007Colors.MouseDownColor;
				linBrush = new LinearGradientBrush(rect,Color.FromArgb(239,245,251),Color.FromArgb(225,236,250),LinearGradientMode.Vertical);
				linBrush.InterpolationColors = cb;
				g.FillRectangle(linBrush,rect);
				linBrush.Dispose();
				return;
			}
			else
			{
				// Every state other than Normal and Pressed takes this hover blend.
				cb.Colors=Off2007Colors.MouseHOverColor;
				linBrush = new LinearGradientBrush(rect,Color.FromArgb(216,230,247),Color.FromArgb(238,244,250),LinearGradientMode.Vertical);
				linBrush.InterpolationColors = cb;
				g.FillRectangle(linBrush,rect);
				linBrush.Dispose();
			}

		}

		/// <summary>
		/// Always returns true; the out colors are constants for this theme.
		/// </summary>
		public bool GetHeaderBorderColors(out Color clrBottom, out Color clrRight, out Color clrInteriorFirst, out Color clrInteriorLast)
		{
			clrBottom = Color.FromArgb(132,157,189);
			clrRight = Color.FromArgb(132,157,189);
			clrInteriorFirst = Color.FromArgb(199,222,255);
			clrInteriorLast = Color.FromArgb(249,252,255);
			return true;
		}

		/// <summary>
		/// A new brush and pen are made on each call and not kept, so the caller owns them and must
		/// dispose them.
		/// </summary>
		public void GetSortIconBrush(out Brush brush, out Pen pen) 
		{
			brush = new SolidBrush(Color.FromArgb(154,198,255));
			pen = new Pen(Color.FromArgb(154,198,255));
		}

		public bool GetGroupDropAreaColors(out Color backColor, out Color headerBorderTop, out Color headerBorderLeft)
		{
			backColor = Color.FromArgb(207,221,238);
			headerBorderTop = Color.FromArgb(101,147,207);
			headerBorderLeft = Color.FromArgb(101,147,207);			
			return true;
		}

								   
		public void DrawPushButtonStyle( Graphics g, Rectangle rect, ButtonState state)
		{
			if (rect.Height == 0 || rect.Width == 0)
				return;

			try
			{
				// Equality tests, so combined flags and Checked or Inactive alone paint nothing;
				// Flat gets the blue resting colors, Normal the hover colors, Pushed the clicked
				// colors.
				if(state == ButtonState.Flat)
				{					
					// Shrinks by one pixel per side: a 20x10 rect at (0,0) becomes 18x8 at (1,1).
					rect.Inflate(-1,-1);     
					DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderBlue , Off2007Colors.TopFirstBlue, Off2007Colors.TopLastBlue, Off2007Colors.BottomFirstBlue, Off2007Colors.BottomLastBlue, Off2007Colors.BottomLineBlue );
				}
				else if(state == ButtonState.Normal)
				{					
					rect.Inflate(-1,-1);     
					DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor );
				}
				else if(state == ButtonState.Pushed)
				{					
					rect.Inflate(-1,-1);     
					DrawingUtils.PaintButtonGradient(g, rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor );
				}
			}
			catch
			{}
		}

		public void DrawComboBoxStyle( Graphics g, Rectangle rect, ThemedComboBoxDrawing.DropDownState state, Color clrBack)
		{		
			Point pt = Point.Empty;
			if (rect.Height == 0 || rect.Width == 0)
				return;

			// Normal fills with the caller's back color; Hot and Pressed paint gradients inside
			// the shrunk rect.
			if(state == ThemedComboBoxDrawing.DropDownState.Normal)
			{
				rect.Inflate(-1,-1);
				Brush brush = new SolidBrush(clrBack);                
				g.FillRectangle(brush,rect);
				brush.Dispose();                
			}
			else if(state == ThemedComboBoxDrawing.DropDownState.Hot)
			{					
				rect.Inflate(-1,-1);
				DrawingUtils.PaintButtonGradient(g,rect, Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);                
			}
			else if(state == ThemedComboBoxDrawing.DropDownState.Pressed)
			{					
				rect.Inflate(-1,-1);
				DrawingUtils.PaintButtonGradient(g,rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
			}
			
			string iconName = "Down.png" ;
			// The arrow is drawn in every state, inside the shrunk rect for the three handled
			// states and inside the full rect otherwise.
			iconPainter.PaintIcon( g, rect, pt, iconName ,Color.RoyalBlue);
		}

		public void DrawSpinButtonStyle( Graphics g, Rectangle rect, ButtonID btnId, ButtonState btnState, Color clrBack)
		{
			Point pt = Point.Empty;
			// When not pushed, the up arrow is nudged to (-1,-1) and the down arrow stays at
			// (0,0).
			if(btnId == ButtonID.Up)
				pt = new Point(-1,-1);
		
			if (rect.Height == 0 || rect.Width == 0)
				return;

			if(btnState == ButtonState.Flat)
			{			
				Brush brush = new SolidBrush(clrBack);             
				g.FillRectangle(brush,rect);
				brush.Dispose();                
			}
			else if(btnState == ButtonState.Normal)
			{					
				DrawingUtils.PaintButtonGradient(g, rect,Off2007Colors.BorderHover, Off2007Colors.TopFirstHoverColor, Off2007Colors.TopLastHoverColor, Off2007Colors.BottomFirstHoverColor, Off2007Colors.BottomLastHoverColor, Off2007Colors.BottomLineHoverColor);	
			}
			else if(btnState == ButtonState.Pushed)		
			{					
				// Pushed moves each arrow one pixel down and right from its resting place: up goes
				// from (-1,-1) to (0,0), down from (0,0) to (1,1).
				if(btnId == ButtonID.Up)
					pt = new Point(0,0);
				else
					pt = new Point(1,1);	    
				DrawingUtils.PaintButtonGradient(g,rect, Off2007Colors.BorderClicked, Off2007Colors.TopFirstClickedColor, Off2007Colors.TopLastClickedColor, Off2007Colors.BottomFirstClickedColor, Off2007Colors.BottomLastClickedColor, Off2007Colors.BottomLineClickedColor);
			}
			
			// paint up/down arrows	  
			string iconName = "" ;
			// Any btnId other than Down gets the up arrow.
			if(btnId == ButtonID.Down)
				iconName = "Down.png" ;
			else
				iconName = "Up.png" ;
      
			iconPainter.PaintIcon( g, rect, pt, iconName ,Color.RoyalBlue);
		}

		/// <summary>
		/// Tests ButtonState bits in priority order: Inactive (0x100) first, then Flat (0x4000),
		/// then Pushed (0x200). For example, Pushed|Checked (0x600) skips the first two tests and
		/// gets the hot pen. The caller disposes the returned pen.
		/// </summary>
		private Pen GetOffice2007BorderPen(ButtonState buttonState)
		{
			Pen borderPen = null;
			if ((((int) buttonState) & 0x100) > 0)
			{
				borderPen = new Pen(Off2007Colors.CheckBoxOuterBorderBlueInactive);
			}
			else if( (((int) buttonState) & 0x4000) > 0 )
			{
				borderPen = new Pen(Off2007Colors.CheckBoxOuterBorderColorHot);
			}
			else if ((((int) buttonState) & 0x200) > 0)
			{
				borderPen = new Pen(Off2007Colors.CheckBoxOuterBorderColorHot);
			}
			else
			{
				borderPen = new Pen(Off2007Colors.CheckBoxOuterBorderBlueNormal);
			}

			return borderPen;
		}

		public void DrawCheckBoxStyle( Graphics g, Rectangle rect, ButtonState state, bool mixedState)
		{
			if (rect.Height == 0 || rect.Width == 0)
				return;

			try
			{
				Pen borderPen = GetOffice2007BorderPen(state);
				// DrawRectangle covers width+1 pixels, so subtracting one keeps the border inside
				// rect.
				g.DrawRectangle(borderPen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);

				Color clrFirstBorder, clrLastFill;

				// Same bit priority as the border pen. The default branch reads the normal colors
				// from Office2007Colors.Default.
				if( (((int) state) & 0x100) > 0)
				{
					clrFirstBorder = Off2007Colors.CheckBoxInnerBorderInactive;
					clrLastFill = Off2007Colors.CheckBoxFillInactive;
				}
				else if( (((int) state) & 0x4000) > 0 )
				{
					clrFirstBorder = Off2007Colors.CheckBoxInnerBorderColorHot;
					clrLastFill = Off2007Colors.CheckBoxFillColorHot;
				}
				else if ((((int) state) & 0x200) > 0)
				{
					clrFirstBorder = Off2007Colors.CheckBoxPushedBorderColor;
					clrLastFill = Off2007Colors.CheckBoxPushedFillColor;
				}
				else
				{
					clrFirstBorder = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectBorderNormalColor;
					clrLastFill = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectFillNormalColor;
				}

				Rectangle gradFillRect = rect;

				// Both gradients span the full rect before it is shrunk, so the shading runs
				// corner to corner.
				LinearGradientBrush borderGradientBrush = new LinearGradientBrush(gradFillRect, clrFirstBorder , Color.White, LinearGradientMode.ForwardDiagonal);

				Pen innerBorderPen = new Pen(borderGradientBrush);

				LinearGradientBrush fillBrush = new LinearGradientBrush(gradFillRect, clrLastFill , Color.White, LinearGradientMode.ForwardDiagonal);
            
				// For a 13x13 box at (0,0), this gives (2,2,8,8), and the inner border covers
				// pixels 2 to 10. The next step gives (3,3,7,7), so the fill covers 3 to 9, just
				// inside that border.
				gradFillRect.Inflate(-2, -2);
				gradFillRect.Width -= 1;
				gradFillRect.Height -= 1;

				g.DrawRectangle(innerBorderPen, gradFillRect);

				gradFillRect.Inflate(-1, -1);
				gradFillRect.Width += 1;
				gradFillRect.Height += 1;
				g.FillRectangle(fillBrush, gradFillRect);

				// Checked bit (0x400). With the 7x7 fill at (3,3), the mark runs through (3,6),
				// (5,8) and (9,2). Antialiasing is switched on only for this polyline, and the
				// previous mode is restored.
				if ((((int) state) & 0x400) > 0)
				{
					Pen pen = new Pen(Off2007Colors.checkColor, 2f);
					Point[] p = new Point[] { new Point(gradFillRect.X, gradFillRect.Y + (gradFillRect.Height / 2)), new Point((gradFillRect.X + (gradFillRect.Width / 2)) - 1, gradFillRect.Bottom - 2), new Point(gradFillRect.Right - 1, gradFillRect.Top - 1) };
               
					SmoothingMode mode = g.SmoothingMode;
					g.SmoothingMode = SmoothingMode.AntiAlias;
					g.DrawLines(pen, p);
					g.SmoothingMode = mode;
					pen.Dispose();
				}

				// Skipped when Inactive. It is drawn after the check mark, so it covers the mark,
				// and its outline sits one pixel outside the fill.
				if ((mixedState && (((int) state) & 0x100) <= 0))
				{
					LinearGradientBrush brush4 = new LinearGradientBrush(gradFillRect, Color.FromArgb(0x7b, 0xcb, 0xe7), Color.FromArgb(0x21, 0x59, 140), LinearGradientMode.Vertical);
					Pen pen2 = new Pen(Color.FromArgb(0x29, 0x61, 140));
					g.DrawRectangle(pen2, gradFillRect.X - 1, gradFillRect.Y - 1, gradFillRect.Width + 1, gradFillRect.Height + 1);
					g.FillRectangle(brush4, gradFillRect);
					pen2.Dispose();
					brush4.Dispose();
				}

				borderPen.Dispose();
				innerBorderPen.Dispose();
				fillBrush.Dispose();
				borderGradientBrush.Dispose();
			}
			catch
			{}
		}

		public void DrawRadioStyle( Graphics g, Rectangle rect, ButtonState state)
		{
			if (rect.Height == 0 || rect.Width == 0)
				return;

			try
			{
            
				SmoothingMode oldSMode = g.SmoothingMode;

				g.SmoothingMode = SmoothingMode.AntiAlias;				
				// For a 16x16 rect this leaves 14x12, so the diameter is 12; taller rects are
				// still capped at 12.
				rect.Width -= 2;
				rect.Height -= 4;

				int size = rect.Height;
				
				if(rect.Height > 12)
					size = 12;

				Pen borderPen = GetOffice2007BorderPen(state);
				g.DrawEllipse(borderPen, rect.X, rect.Y, size, size);

				Color clrFirstBorder;
				Color clrLastFill;

				// Pushed is tested before Flat, and there is no Inactive branch. An inactive radio
				// therefore uses the inner colors of its Pushed or Flat bit, or the normal ones,
				// while its outer pen still follows the Inactive priority.
				if( (((int) state) & 0x200) > 0 )
				{
					clrFirstBorder = Off2007Colors.CheckBoxPushedBorderColor;
					clrLastFill = Off2007Colors.CheckBoxPushedFillColor;
				}
				else if( (((int) state) & 0x4000) > 0 )
				{
					clrFirstBorder = Off2007Colors.CheckBoxInnerBorderColorHot;
					clrLastFill = Off2007Colors.CheckBoxFillColorHot;
				}
				else
				{
					clrFirstBorder = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectBorderNormalColor;
					clrLastFill = Office2007Colors.Default.DataTimePickerCheckBoxInnerRectFillNormalColor;
				}

				Rectangle gradFillRect = rect;

				LinearGradientBrush borderGradientBrush = new LinearGradientBrush(gradFillRect, clrFirstBorder , Color.White, LinearGradientMode.ForwardDiagonal);

				Pen innerBorderPen = new Pen(borderGradientBrush);

				LinearGradientBrush fillBrush = new LinearGradientBrush(gradFillRect, clrLastFill , Color.White, LinearGradientMode.ForwardDiagonal);
            
				gradFillRect.Inflate(-2, -2);
				gradFillRect.Width -= 1;
				gradFillRect.Height -= 1;

				// Diameters come from size, not from gradFillRect, so circles stay round on a
				// non-square rect. With size 12, the outer circle spans offsets 0 to 12, the inner
				// border (8) spans 2 to 10, and the fill (7) starts at offset 3.
				g.DrawEllipse(innerBorderPen, gradFillRect.X, gradFillRect.Y, size-4, size-4);

				gradFillRect.Inflate(-1, -1);
				gradFillRect.Width += 1;
				gradFillRect.Height += 1;
				g.FillEllipse(fillBrush, gradFillRect.X, gradFillRect.Y,size-5, size-5);

				// The Width and Height changes below do not move anything, because only
				// gradFillRect's X and Y are used. With size 12, the ring is 6 wide at offset 3,
				// and the dot is 4 wide at offset 4.
				if ((((int)state) & 0x400) > 0)
				{
					// Draw Outer border
					gradFillRect.Width -= 1;
					gradFillRect.Height -= 1;
					Pen pen = new Pen(Color.FromArgb(30, 75 ,105), 1.8f);
					g.DrawEllipse(pen, gradFillRect.X, gradFillRect.Y, size- 6, size- 6);
					gradFillRect.Inflate(-1, -1);

					Rectangle rect2 = new Rectangle(gradFillRect.X, gradFillRect.Y, size - 8, size- 8);
					LinearGradientBrush brush2 = new LinearGradientBrush(rect2, Color.FromArgb(0xc6, 0xeb, 0xfe), Color.FromArgb(8, 130, 0xc6), LinearGradientMode.ForwardDiagonal);
					g.FillEllipse(brush2, rect2); // Match Office Look

					brush2.Dispose();
					pen.Dispose();
				}

				// Restores the caller's smoothing mode, which was changed at the start.
				g.SmoothingMode = oldSMode;
				borderPen.Dispose();
				innerBorderPen.Dispose();
				fillBrush.Dispose();
				borderGradientBrush.Dispose();

			}
			catch
			{}
		}

		/// <summary>
		/// Returns the style given to the constructor.
		/// </summary>
		public ColorStyles ColorStyle
		{
			get
			{
				return colorStyle;
			}
		}

		#endregion
	}
}
