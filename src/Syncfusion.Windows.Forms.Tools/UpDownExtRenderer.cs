using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// 	<para>Provides rendering methods for theming the NumericUpDown Syncfusion control based on the Office themes.</para>
	/// </summary>
	/// <remarks>
	/// 	<para>Renders the Up/Down buttons differently from the default in NumericUpDown.</para>
	/// </remarks>
	public class UpDownExtRenderer : UpDownRenderer
	{
		/// <summary>
		/// 	<para>This variable is to check whether the mouse was over the borders or the client
		/// 	  rectangle.</para>
		/// </summary>
		private bool m_mouseOver = true;

		/// <summary>
		/// 	<para>Current <see cref="Syncfusion.Windows.Forms.VisualStyle"></see> of the control</para>
		/// </summary>
		/// <remarks>
		/// 	<para>The Up/Down buttons are drawn differently depending upon the
		/// 	  value of the specified
		/// 	<see cref="Syncfusion.Windows.Forms.VisualStyle"></see>.</para>
		/// </remarks>
		private Syncfusion.Windows.Forms.VisualStyle m_VisualStyle = Syncfusion.Windows.Forms.VisualStyle.Office2016Colorful;

		/// <summary>
		/// 	<para>
		/// 		<see cref="UpDownExtRenderer"></see>
		/// 	  constructor.
		/// 	</para>
		/// </summary>
		/// <param name="upDownControl">The Up/Down Control which the is renderer used for.</param>
		/// <param name="visualStyle">The Office Theme to be used.</param>
		/// <remarks>
		/// 	<para>The specified Office Theme determines the office colors used to draw the Up/Down
		/// 	  buttons.</para>
		/// </remarks>
		public UpDownExtRenderer(UpDownBase upDownControl, Syncfusion.Windows.Forms.VisualStyle visualStyle) : 
				base(upDownControl)
		{
			// set the visual style
			m_VisualStyle = visualStyle;
			// The text box raises these events rather than the button strip, so the renderer
			// listens here to learn when to repaint the buttons.
			this.UpDownTextBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.UpDownTextBox_MouseMove);
			this.UpDownTextBox.MouseLeave += new System.EventHandler(this.UpDownTextBox_MouseLeave);
			this.UpDownTextBox.Validated += new System.EventHandler(this.UpDownTextBox_ValidatedEnter);
			this.UpDownTextBox.Enter += new System.EventHandler(this.UpDownTextBox_ValidatedEnter);
			// MouseEnter shares the Validated/Enter handler, so entering the box both sets the
			// flag and forces a repaint.
			this.UpDownTextBox.MouseEnter += new System.EventHandler(this.UpDownTextBox_ValidatedEnter);
		}

		/// <summary>
		/// 	<para>Sets the mouse-over flag when the mouse moves over the NumericUpDown control.</para>
		/// </summary>
		/// <param name="sender">Source that triggered the event.</param>
		/// <param name="e">Contains the relevant event information, if any.</param>
		/// <returns> void </returns>
		private void UpDownTextBox_MouseMove(object sender, MouseEventArgs e)
		{
			// Every handler sets the flag to true, so the flat-border shortcut in Render is never
			// reached from these events alone.
			this.m_mouseOver = true;
		}

		/// <summary>
		/// 	<para>Method to refresh the Up/Down control if the mouse leaves the NumericUpDown
		/// 	  control.</para>
		/// </summary>
		/// <param name="sender">Source that triggered the event.</param>
		/// <param name="e">Contains the relevant event information, if any.</param>
		/// <returns> void </returns>
		private void UpDownTextBox_MouseLeave(object sender, EventArgs e)
		{
			// The flag stays true even on leave; the repaint below is what refreshes the hover
			// look.
			this.m_mouseOver = true;
			// Passing true also invalidates child controls, so the button strip and text box
			// repaint together.
			UpDownControl.Invalidate(true);
		}

		/// <summary>
		/// 	<para>Method to refresh the Up/Down control.</para>
		/// </summary>
		/// <param name="sender">Source that triggered the event.</param>
		/// <param name="e">Contains the relevant event information, if any.</param>
		/// <returns> void </returns>
		private void UpDownTextBox_ValidatedEnter(object sender, EventArgs e)
		{
			// Focus and validation changes alter the Focused test in Render, so a full repaint is
			// requested.
			this.m_mouseOver = true;
			UpDownControl.Invalidate(true);
		}

		/// <summary>
		/// 	<para>Method that retrieves the color of the element.</para>
		/// </summary>
		private UpDownOfficeColors GetRendererColors
		{
			get
			{
				// A new color table is built on every read, so each call in a paint pass
				// allocates. For a VisualStyle with no case in GetColorTable this returns null,
				// and the first member access throws.
				return UpDownOfficeColors.GetColorTable(this.m_VisualStyle);
			}
		}

		/// <summary>
		/// 	<para>Returns the points used to draw the arrow inside the Up/Down buttons.</para>
		/// </summary>
		/// <param name="rectangle">Rectangle for the buttons.</param>
		/// <param name="upper">
		/// 	<para>true if the button is the Up button.</para>
		/// 	<para>false if the button is the Down button.</para>
		/// </param>
		/// <param name="pixelOffset">
		/// 	<para>Determines the pixel offset mode to be set for the <see cref="System.Drawing.Graphics"></see> object.
		/// 	 </para>
		/// </param>
		/// <returns>Returns an array of points used to draw the arrows.</returns>
		private PointF[] GetArrowPoints(Rectangle rectangle, bool upper, out bool pixelOffset)
		{
			// High-quality pixel offset is kept unless the DPI check below switches it off.
			pixelOffset = true;
			PointF[] arrowPoints;
			PointF arrowStart, arrowLeft, arrowRight, arrowMid;
			float xSideSize = 0.0f;
			float ySideSize = 0.0f;
			float dpiRatio = 0.0f;

			// Steps of 24 DPI above 96: at 96 DPI this is 0, at 144 DPI it is 2, at 192 DPI it is
			// 4.
			dpiRatio = (DpiAware.GetCurrentDpi() - 96.0f) / 24.0f;
			// Arrow base and height start at 6 and 4 logical pixels; the cast drops any fraction
			// after DPI scaling.
			xSideSize = (int)DpiAware.LogicalToDeviceUnits(6);
			ySideSize = (int)DpiAware.LogicalToDeviceUnits(4);

			// Above 168 DPI (ratio over 3) pixel offset is turned off for the arrow fill.
			if (dpiRatio > 3)
			{
				pixelOffset = false;
			}

			// In horizontal layout the arrow points left or right, so ySideSize becomes its
			// horizontal depth and xSideSize its vertical span.
			if (this.UpDownSpinOrientation == Orientation.Horizontal)
			{
				// The depth is shrunk to leave at least 1 pixel each side in narrow buttons, and
				// the span is then capped to stay in proportion, e.g. width 5 at 96 DPI gives
				// depth 3 and span at most 5.
				if (ySideSize > rectangle.Width - 2)
				{
					ySideSize = rectangle.Width - 2;
					if (xSideSize > ySideSize + 2.0f + (dpiRatio * 0.2f))
					{
						xSideSize = ySideSize + 2.0f + (dpiRatio * 0.2f);
					}
				}

				if (upper) // Up button
				{
					// The tip sits at the right edge of a centered box of width ySideSize, so the
					// up arrow points right.
					arrowStart = new PointF(rectangle.X + ((rectangle.Width - ySideSize)/ 2.0f) + ySideSize, rectangle.Y + ((rectangle.Height - xSideSize) / 2.0f) + (xSideSize / 2.0f));
					arrowLeft = new PointF(arrowStart.X - ySideSize, arrowStart.Y + (xSideSize / 2.0f));
					arrowRight = new PointF(arrowLeft.X, arrowStart.Y - (xSideSize / 2.0f));
					arrowMid = arrowStart;
				}
				else // Down button
				{
					// The tip sits at the left edge of the centered box, so the down arrow points
					// left.
					arrowStart = new PointF(rectangle.X + ((rectangle.Width - ySideSize)/ 2.0f), rectangle.Y + ((rectangle.Height - xSideSize) / 2.0f) + (xSideSize / 2.0f));
					arrowLeft = new PointF(arrowStart.X + ySideSize, arrowStart.Y + (xSideSize / 2.0f));
					arrowRight = new PointF(arrowLeft.X, arrowStart.Y - (xSideSize / 2.0f));
					arrowMid = arrowStart;					
				}
			}
			else
			{
				// Base and height are capped to keep at least 2 pixels each side inside the
				// button.
				if (xSideSize > rectangle.Width - 4)
				{
					xSideSize = rectangle.Width - 4;
				}
				if (ySideSize > rectangle.Height - 4)
				{
					ySideSize = rectangle.Height - 4;
				}

				if (upper) // Up button
				{
					// The tip is at the top center and the base sits ySideSize below it, giving an
					// upward triangle.
					arrowStart = new PointF(rectangle.X + ((rectangle.Width - xSideSize) / 2.0f) + (xSideSize / 2.0f), rectangle.Y + ((rectangle.Height - ySideSize) / 2.0f));
					arrowLeft = new PointF(arrowStart.X - (xSideSize / 2.0f), arrowStart.Y + ySideSize);
					arrowRight = new PointF(arrowLeft.X + xSideSize, arrowStart.Y + ySideSize);
					arrowMid = arrowStart;
				}
				else // Down button
				{
					// The tip is at the bottom center and the base sits ySideSize above it, giving
					// a downward triangle.
					arrowStart = new PointF(rectangle.X + ((rectangle.Width - xSideSize) / 2.0f) + (xSideSize / 2.0f), rectangle.Y + ((rectangle.Height - ySideSize) / 2.0f) + ySideSize);
					arrowLeft = new PointF(arrowStart.X - (xSideSize / 2.0f), arrowStart.Y - ySideSize);
					arrowRight = new PointF(arrowLeft.X + xSideSize, arrowStart.Y - ySideSize);
					arrowMid = arrowStart;					
				}
			}

			// The fourth point repeats the tip so the line path closes the triangle for FillPath.
			arrowPoints = new PointF[] {arrowStart, arrowLeft, arrowRight, arrowMid};
			return arrowPoints;
		}

		/// <summary>
		/// 	<para>Gets the pen used to draw the borders of the Up/Down buttons.</para>
		/// </summary>
		/// <param name="buttonState">State of the buttons.</param>
		/// <returns>The Color of the pen.</returns>
		public Pen GetBorderPen(ButtonState buttonState)
		{
			Pen createPen;
			// In this renderer ButtonState.Normal stands for hover and Flat for the resting state,
			// matching how Render and DrawArrow read them.
			switch (buttonState)
			{
				case ButtonState.Flat:
					createPen = new Pen(this.GetRendererColors.UpDownNormalBorderColor);
					break;
				case ButtonState.Pushed:
					createPen = new Pen(this.GetRendererColors.UpDownPressedBorderColor);
					break;
				case ButtonState.Inactive:
					createPen = new Pen(this.GetRendererColors.UpDownDisabledBorderColor);
					break;
				case ButtonState.Normal:
					createPen = new Pen(this.GetRendererColors.UpDownHoverBorderColor);
					break;
				default:
					createPen = new Pen(this.GetRendererColors.UpDownNormalBorderColor);
					break;
			}

			// The caller owns the returned Pen and must dispose it.
			return createPen;
		}

		/// <summary>
		/// 	<para>Draws the background color when the buttons are pressed.</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="buttonRectangle">Rectangle instance for the buttons.</param>
		/// <returns>void</returns>
		private void DrawPressedBackground(Graphics g, Rectangle buttonRectangle)
		{
			SolidBrush backgroundColor = new SolidBrush(this.GetRendererColors.UpDownPressedBackColor);

			g.FillRectangle(backgroundColor,  buttonRectangle);
			backgroundColor.Dispose();		
		}

		/// <summary>
		/// 	<para>Draws the background color when the mouse is hovered within buttons.</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="buttonRectangle">Rectangle instance for the buttons.</param>
		/// <returns>void</returns>
		private void DrawHotBackground(Graphics g, Rectangle buttonRectangle)
		{
			// The using block disposes the brush; the other background methods dispose by hand.
			using (SolidBrush backgroundColor = new SolidBrush(this.GetRendererColors.UpDownHovercolor))
				g.FillRectangle(backgroundColor, buttonRectangle);

			// Painting a hover background also changes the control's ForeColor to the theme's
			// foreground color, a lasting side effect of drawing.
			this.UpDownControl.ForeColor = this.GetRendererColors.UpDownForecolor;
		}

		/// <summary>
		/// 	<para>Draws the background color when the buttons are disabled.</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="buttonRectangle">Rectangle instance for the buttons.</param>
		/// <returns>void</returns>
		private void DrawDisabledBackground(Graphics g, Rectangle buttonRectangle)
		{
			SolidBrush backgroundColor = new SolidBrush(this.GetRendererColors.UpDownDisabledBackgroundColor);

			g.FillRectangle(backgroundColor,  buttonRectangle);
			backgroundColor.Dispose();		
		}

		/// <summary>
		/// 	<para>
		/// 		Draws the Arrow used within the Up/Down buttons.
		/// 	</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="buttonRectangle">Rectangle instance for the buttons.</param>
		/// <param name="buttonState">State of the buttons.</param>
		/// <param name="upper">
		/// 	<para>true if the button is the Up button.</para>
		/// 	<para>false if the button is the Down button.</para>
		/// </param>
		/// <returns>void</returns>
		public override void DrawArrow(Graphics g, Rectangle buttonRectangle, ButtonState buttonState, bool upper)
		{
			bool pixelOffset;
			PointF[] arrowPoints = this.GetArrowPoints(buttonRectangle, upper, out pixelOffset);

			GraphicsPath arrowBuffer = new GraphicsPath();
			arrowBuffer.AddLines(arrowPoints);
			// arrowBounds is computed but not read later in this method.
			RectangleF arrowBounds = arrowBuffer.GetBounds();

			SolidBrush arrowColor = new SolidBrush(this.GetRendererColors.UpDownArrowEnabledColor);

			// Disabled takes priority over any button state; the default enabled color is used for
			// states with no branch, such as Flat.
			if (UpDownControl.Enabled == false)
			{
				// Reassigning replaces the first brush without disposing it, and only the last
				// brush is disposed below.
				arrowColor = new SolidBrush(this.GetRendererColors.UpDownArrowDisabledColor);
			}
			else if (buttonState == ButtonState.Normal)
			{
				arrowColor = new SolidBrush(this.GetRendererColors.UpDownArrowHoverColor);
			}
			else if (buttonState == ButtonState.Pushed)
			{
				arrowColor = new SolidBrush(this.GetRendererColors.UpDownArrowPressedColor);
			}

			// These settings stay on the Graphics after this call and affect any later drawing
			// with it.
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.InterpolationMode = InterpolationMode.HighQualityBilinear;
			//To fill arrow smoothly en high dpi
			if (pixelOffset) g.PixelOffsetMode = PixelOffsetMode.HighQuality;
			else g.PixelOffsetMode = PixelOffsetMode.None;

			g.FillPath(arrowColor, arrowBuffer);
			arrowColor.Dispose();
			arrowBuffer.Dispose();
		}

		/// <summary>
		/// 	<para>Draws the border for the Up/Down buttons.</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="buttonRectangle">Rectangle instance for the buttons.</param>
		/// <param name="buttonState">State of the buttons.</param>
		/// <returns>void</returns>
		public override void DrawScrollButtonBorder(Graphics g, Rectangle buttonRectangle, ButtonState buttonState)
		{
			// DrawRectangle draws one pixel past the width and height, so both are reduced to keep
			// the border inside the button.
			buttonRectangle.Width -= 1;
			buttonRectangle.Height -= 1;

			// The pen from GetBorderPen is not disposed here.
			Pen borderColor = this.GetBorderPen(buttonState);
			g.DrawRectangle(borderColor, buttonRectangle);
		}
		
		/// <summary>
		/// 	<para>Draws the background color for the Up/Down buttons.</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="buttonRectangle">Rectangle instance for the buttons.</param>
		/// <param name="buttonState">State of the buttons.</param>
		/// <returns>void</returns>
		/// <remarks>
		/// 	<para>The <see cref="Syncfusion.Windows.Forms.VisualStyle"></see> of the Up/Down
		/// 	  button is
		/// 	used to decide how the background needs to be drawn.</para>
		/// </remarks>
		public override void DrawScrollButtonBackground(Graphics g, Rectangle buttonRectangle, ButtonState buttonState)
		{
			// Shrinking by one device-scaled pixel on each side keeps the fill inside the border
			// drawn later.
			buttonRectangle.Inflate((int)DpiAware.LogicalToDeviceUnits(-1),(int)DpiAware.LogicalToDeviceUnits(-1));

			// Flat has no case here, so nothing is drawn for it; DrawScrollButton handles Flat
			// itself.
			switch (buttonState)
			{
				case ButtonState.Inactive:
					DrawDisabledBackground(g, buttonRectangle);
					break;
				case ButtonState.Normal:
					DrawHotBackground(g, buttonRectangle);
					break;
				case ButtonState.Pushed:
					DrawPressedBackground(g, buttonRectangle);
					break;
			}
		}

		/// <summary>
		/// 	<para>Renders the component.</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="upButtonState">State of the Up button.</param>
		/// <param name="downButtonState">State of the Down button.</param>
		/// <returns>void</returns>
		public override void Render(Graphics g, ButtonState upButtonState, ButtonState downButtonState)
		{
			// Flat on both buttons means neither is hovered nor pressed.
			bool renderFlat = (upButtonState == ButtonState.Flat && downButtonState == ButtonState.Flat);
			// Only borders are drawn when the mouse is away and the control is either unfocused
			// and flat or disabled; with the flag always true this path is not taken.
			if (!m_mouseOver  && ((!UpDownTextBox.Focused && renderFlat) || !UpDownControl.Enabled))
			{
			   if (UpDownButtons.Enabled== true)
				{
				// The brush is created and disposed but never used.
				SolidBrush brush = new SolidBrush(Color.White);
				this.DrawScrollButtonBorder(g, UpButtonRectangle, upButtonState);
				this.DrawScrollButtonBorder(g, DownButtonRectangle, downButtonState);						
				brush.Dispose();
				return;
				}
			   return;
			 }
			{
						// set the background color
				if (!UpDownControl.ReadOnly)
				{
					// Read-only controls keep their own BackColor; otherwise each render applies
					// the theme background.
					UpDownControl.BackColor = UpDownOfficeColors.GetColorTable(this.m_VisualStyle).UpDownBackgroundColor;
				}

				// rectangle1 is not read later.
				Rectangle rectangle1 = UpDownButtons.ClientRectangle;

						// draw up button
				this.DrawScrollButton(g, UpButtonRectangle, upButtonState, ButtonID.UpButton);

						// draw down button
				this.DrawScrollButton(g, DownButtonRectangle, downButtonState, ButtonID.DownButton);

						// draw rectangle for the up button
				this.DrawScrollButtonBorder(g, UpButtonRectangle, upButtonState);
			
						// draw rectangle for the down button
				this.DrawScrollButtonBorder(g, DownButtonRectangle, downButtonState);

				// Arrows are drawn last so the background fill and borders do not cover them.
				this.DrawArrow(g, UpButtonRectangle, upButtonState, true);

				this.DrawArrow(g, DownButtonRectangle, downButtonState, false);
			   }
			}

		/// <summary>
		/// 	<para>Draws the Up/Down buttons.</para>
		/// </summary>
		/// <param name="g">
		/// 	<para>
		/// 		<see cref="System.Drawing.Graphics"></see> object.
		/// 	</para>
		/// </param>
		/// <param name="buttonRectangle">Rectangle instance for the buttons.</param>
		/// <param name="buttonState">State of the buttons.</param>
		/// <param name="buttonID">
		/// 	<para>Identifies the button.</para>
		/// 	<para>For example, Identifies whether the button is Up/Down.</para>
		/// </param>
		/// <returns>void</returns>
		public override void DrawScrollButton(Graphics g, Rectangle buttonRectangle, ButtonState buttonState, ButtonID buttonID)
		{
			// The Flat state is filled with the plain background, while every other state goes
			// through the themed background.
			if (buttonState == ButtonState.Flat)
			{
				SolidBrush backColor = new SolidBrush(this.GetRendererColors.UpDownBackgroundColor);

				// halfArea is computed but not used.
				int halfArea = buttonRectangle.Height / 2;

                // This brush is not disposed.
                g.FillRectangle(backColor,  buttonRectangle);
				return;
			}

			this.DrawScrollButtonBackground(g, buttonRectangle, buttonState);
		}
	}
}
