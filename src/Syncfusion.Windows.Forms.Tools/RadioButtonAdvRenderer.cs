/*
 * Paints the round glyph of a RadioButtonAdv control into a Graphics, taking every color from
 * virtual Color properties that per-theme subclasses override. DrawRadioButton reads the control's
 * Enabled, IsMouseDown, IsMouseHover and Checked flags and picks one visual state. It then calls
 * private helpers that each shrink the control's RadioRectBox and fill or stroke an ellipse in
 * that state's colors. Subclasses change only colors, so every theme shares the same geometry and
 * paint order. GetColorTable maps a theme name to a renderer instance and returns null for names
 * it does not know.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region RadioButtonAdvRenderer

	/// <summary>
	/// Base renderer and default palette. Each color property builds a new Color from its hex
	/// string on every read, so overriding one property in a subclass changes every helper that
	/// reads it.
	/// </summary>
	internal class RadioButtonAdvRenderer
	{
		internal virtual Color RadioButtonAdvBackColor => ColorTranslator.FromHtml("#ffffff");

		internal virtual Color RadioButtonAdvForeColor => ColorTranslator.FromHtml("#2b2b2b");

		internal virtual Color RadioButtonAdvBorderColor => ColorTranslator.FromHtml("#c5c5c5");

		internal virtual Color RadioButtonAdvHotBorderColor => ColorTranslator.FromHtml("#969696");

		internal virtual Color RadioButtonAdvCircleBorderColor => ColorTranslator.FromHtml("#666666");

		internal virtual Color RadioButtonAdvPressedCircleBorderColor => ColorTranslator.FromHtml("#015694");

		/// <summary>
		/// Outer outline of a checked radio in the idle state; the dot inside it uses
		/// RadioButtonAdvIconColor.
		/// </summary>
		internal virtual Color RadioButtonAdvCircleSelectionBorderColor => ColorTranslator.FromHtml("#0173c7");

		internal virtual Color RadioButtonAdvCircleBackColor => ColorTranslator.FromHtml("#ffffff");

		internal virtual Color RadioButtonAdvCircleBorderHoverColor => ColorTranslator.FromHtml("#969696");

		internal virtual Color RadioButtonAdvCircleHoverBackColor => ColorTranslator.FromHtml("#c5c5c5");

		internal virtual Color RadioButtonAdvHoverIconColor => ColorTranslator.FromHtml("#505050");

		internal virtual Color RadioButtonAdvPressedIconColor => ColorTranslator.FromHtml("#015694");

		/// <summary>
		/// Painted over the circle back color when a radio is checked and idle, so this value, not
		/// the circle back color, shows inside the outline.
		/// </summary>
		internal virtual Color RadioButtonAdvSelectionFillColor => ColorTranslator.FromHtml("#ffffff");

		internal virtual Color RadioButtonAdvIconColor => ColorTranslator.FromHtml("#0173c7");

		internal virtual Color RadioButtonAdvDisabledCircleBorderColor => ColorTranslator.FromHtml("#c5c5c5");

		internal virtual Color RadioButtonAdvDisabledCircleBackColor => ColorTranslator.FromHtml("#ffffff");

		internal virtual Color RadioButtonAdvPressedCircleBackColor => ColorTranslator.FromHtml("#ffffff");

		/// <summary>
		/// The branches are tested in order, so a disabled control ignores mouse state and a
		/// pressed control ignores hover. Each branch paints back to front: a disc shrunk by 1
		/// pixel on each side, then the dot or an inner ring shrunk by 3, then the outline shrunk
		/// by 1. The outline is drawn last, so it always sits on top.
		/// </summary>
		internal void DrawRadioButton(Graphics g, RadioButtonAdv radio)
		{
			if (!radio.Enabled)
			{
				FillBackGround(g, RadioButtonAdvDisabledCircleBackColor ,radio.RadioRectBox);
				if (radio.Checked)
					DrawDisabledCheckMark(g, radio);
				// This runs after the dot. If the scaled inset equals 3 pixels, this ring lands on
				// the dot's outer outline and repaints it in the disabled back color.
				DrawDisabledBackGround(g, radio.RadioRectBox);
				DrawBorder(g, RadioButtonAdvDisabledCircleBorderColor, radio.RadioRectBox);
			}
			else if (radio.IsMouseDown)
			{
				FillBackGround(g, RadioButtonAdvPressedCircleBackColor ,radio.RadioRectBox);
				if (radio.Checked)
					DrawPushedCheckMark(g, radio);
				else
					DrawPushedBackGround(g, radio.RadioRectBox);
				DrawBorder(g, RadioButtonAdvPressedCircleBorderColor, radio.RadioRectBox);
			}
			else if (radio.IsMouseHover)
			{
				FillBackGround(g, RadioButtonAdvCircleHoverBackColor, radio.RadioRectBox);
				if (radio.Checked)
					DrawHoverCheckMark(g, radio);
				else
					DrawHoverBackGround(g, radio.RadioRectBox);
				DrawBorder(g, RadioButtonAdvCircleBorderHoverColor, radio.RadioRectBox);
			}
			else
			{
				FillBackGround(g, RadioButtonAdvCircleBackColor, radio.RadioRectBox);
				if (radio.Checked)
				{
					// Paints over the disc just filled with the circle back color, using the same
					// 1-pixel inset, so for a checked idle radio only the selection fill shows.
					FillBackGround(g, RadioButtonAdvSelectionFillColor, radio.RadioRectBox);
					DrawSelectedCheckMark(g, radio.RadioRectBox, radio);
					DrawBorder(g, RadioButtonAdvCircleSelectionBorderColor, radio.RadioRectBox);
				}
				else
				{
					// An unchecked idle radio gets an unfilled inner ring in the circle back
					// color, drawn over a disc of that same color.
					DrawSelectedBackGround(g, radio.RadioRectBox);
					DrawBorder(g, RadioButtonAdvCircleBorderColor, radio.RadioRectBox);
				}
			}
		}


		/// <summary>
		/// Strokes, rather than fills, a 1-pixel ring shrunk by 3 pixels on every side; for a 16x16
		/// box at (0,0) the ring's rectangle is (3,3,10,10). The brush only supplies the pen's
		/// color.
		/// </summary>
		private void DrawSelectedBackGround(Graphics g,Rectangle mrectBox)
		{
			Rectangle rect = mrectBox;
			rect.Inflate(-3,-3);
			using (SolidBrush whiteBrush = new SolidBrush(RadioButtonAdvCircleBackColor))
			using (Pen whitePen = new Pen(whiteBrush))
				g.DrawEllipse(whitePen, rect);
		}
		/// <summary>
		/// Draws the checked dot in three passes. First comes a ring in the circle back color,
		/// shrunk by an amount scaled with DpiAware.LogicalToDeviceUnits. Then, one pixel further
		/// in, the dot is filled and outlined in the icon color. If the scaled amount is -3, a
		/// 16x16 box gives a ring at (3,3,10,10) and a dot at (4,4,8,8).
		/// </summary>
		private void DrawSelectedCheckMark(Graphics g, Rectangle mrectBox, RadioButtonAdv radio)
		{
			Rectangle rect = radio.RadioRectBox;
			rect.Inflate((int)DpiAware.LogicalToDeviceUnits(-3f), (int)(DpiAware.LogicalToDeviceUnits(-3f)));
			using (Pen myPen = new Pen(RadioButtonAdvCircleBackColor))
				g.DrawEllipse(myPen, rect);
			rect.Inflate(-1, -1);
			using (GraphicsPath gpath = GetCheckMarkPath(rect))
			using (PathGradientBrush pathGrBrush = new PathGradientBrush(gpath))
			{
				// The center and surround colors are equal, so the gradient brush fills the path
				// in one uniform color; the center point matters only if these colors differ.
				pathGrBrush.CenterColor = RadioButtonAdvIconColor;
				pathGrBrush.CenterPoint = new PointF(rect.X + 1, rect.Y + 1);
				pathGrBrush.SurroundColors = new Color[] { RadioButtonAdvIconColor };
				// Turns on antialiasing for the caller's Graphics and leaves it on, so the outline
				// drawn below and the outer border drawn later by DrawRadioButton are antialiased
				// too.
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillPath(pathGrBrush, gpath);
			}
			using (GraphicsPath gpath = GetCheckMarkBorderPath(rect))
			using (Pen pathBorderPen = new Pen(RadioButtonAdvIconColor))
				g.DrawPath(pathBorderPen, gpath);
		}
		/// <summary>
		/// Returns a new closed path holding one ellipse that fits inside rect. The caller owns the
		/// path and must dispose it, which every caller here does with using.
		/// </summary>
		internal GraphicsPath GetCheckMarkBorderPath(Rectangle rect)
		{
			GraphicsPath gpath = new GraphicsPath();
			gpath.AddEllipse(rect);
			gpath.CloseFigure();
			return gpath;
		}
		/// <summary>
		/// Builds the same single-ellipse path as GetCheckMarkBorderPath, so each dot's fill and
		/// its outline have exactly the same shape.
		/// </summary>
		internal GraphicsPath GetCheckMarkPath(Rectangle rect)
		{
			GraphicsPath gpath = new GraphicsPath();
			gpath.AddEllipse(rect);
			gpath.CloseFigure();
			return gpath;
		}
		/// <summary>
		/// Same ring geometry as DrawSelectedBackGround, in the pressed back color, for an
		/// unchecked radio that is being pressed.
		/// </summary>
		private void DrawPushedBackGround(Graphics g,Rectangle mrectBox)
		{
			Rectangle rect = mrectBox;
			rect.Inflate(-3, -3);
			using (SolidBrush whiteBrush = new SolidBrush(RadioButtonAdvPressedCircleBackColor))
			using (Pen whitePen = new Pen(whiteBrush))
			g.DrawEllipse(whitePen, rect);
		}
		/// <summary>
		/// Same ring geometry as DrawSelectedBackGround, in the hover back color, for an unchecked
		/// radio under the mouse.
		/// </summary>
		private void DrawHoverBackGround(Graphics g, Rectangle mrectBox)
		{
			Rectangle rect = mrectBox;
			rect.Inflate(-3, -3);
			using (SolidBrush whiteBrush = new SolidBrush(RadioButtonAdvCircleHoverBackColor))
			using (Pen whitePen = new Pen(whiteBrush))
				g.DrawEllipse(whitePen,rect);
		}
		/// <summary>
		/// Pressed version of the checked dot: the same ring and dot geometry as
		/// DrawSelectedCheckMark, using the pressed colors.
		/// </summary>
		private void DrawPushedCheckMark(Graphics g, RadioButtonAdv radio)
		{
			Rectangle rect = radio.RadioRectBox;
			rect.Inflate((int)DpiAware.LogicalToDeviceUnits(-3f), (int)DpiAware.LogicalToDeviceUnits(-3f));
			using (Pen myPen = new Pen(RadioButtonAdvPressedCircleBackColor))
				g.DrawEllipse(myPen, rect);
			rect.Inflate(-1, -1);
			using (GraphicsPath gpath = GetCheckMarkPath(rect))
			using (PathGradientBrush pathGrBrush = new PathGradientBrush(gpath))
			{
				pathGrBrush.CenterColor = RadioButtonAdvPressedIconColor;
				// The center point sits on the dot's top edge instead of one pixel inside it.
				// Because the center and surround colors are equal, the fill looks the same either
				// way.
				pathGrBrush.CenterPoint = new PointF(rect.X + 1, rect.Y);
				pathGrBrush.SurroundColors = new Color[] { RadioButtonAdvPressedIconColor };
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillPath(pathGrBrush, gpath);
			}
			using (GraphicsPath gpath = GetCheckMarkBorderPath(rect))
			using (Pen pathBorderPen = new Pen(RadioButtonAdvPressedIconColor))
				g.DrawPath(pathBorderPen, gpath);
		}
		/// <summary>
		/// Hover version of the checked dot. No ring is stroked before the dot, so the space
		/// between the dot and the outline keeps the hover disc color that DrawRadioButton filled
		/// first.
		/// </summary>
		private void DrawHoverCheckMark(Graphics g, RadioButtonAdv radio)
		{
			Rectangle rect = radio.RadioRectBox;
			rect.Inflate((int)DpiAware.LogicalToDeviceUnits(-3f), (int)DpiAware.LogicalToDeviceUnits(-3f));
			rect.Inflate(-1, -1);
			using (GraphicsPath gpath = GetCheckMarkPath(rect))
			using (PathGradientBrush pathGrBrush = new PathGradientBrush(gpath))
			{
				pathGrBrush.CenterColor = RadioButtonAdvHoverIconColor;
				pathGrBrush.CenterPoint = new PointF(rect.X + 1, rect.Y);
				pathGrBrush.SurroundColors = new Color[] { RadioButtonAdvHoverIconColor };
				g.SmoothingMode = SmoothingMode.AntiAlias;
				g.FillPath(pathGrBrush, gpath);
			}
			using (GraphicsPath gpath = GetCheckMarkBorderPath(rect))
			using (Pen pathBorderPen = new Pen(RadioButtonAdvHoverIconColor))
				g.DrawPath(pathBorderPen, gpath);
		}
		/// <summary>
		/// The disabled dot uses one color, the disabled border color. It fills the ellipse at the
		/// scaled inset and strokes that ellipse, then strokes a second ellipse one pixel further
		/// in. All of these use a pen built from the same brush.
		/// </summary>
		private void DrawDisabledCheckMark(Graphics g, RadioButtonAdv radio)
		{
			Rectangle rect = radio.RadioRectBox;
			rect.Inflate((int)DpiAware.LogicalToDeviceUnits(-3f), (int)DpiAware.LogicalToDeviceUnits(-3f));
			using (SolidBrush gcolor = new SolidBrush(RadioButtonAdvDisabledCircleBorderColor))
			{
				using (GraphicsPath gpath = GetCheckMarkPath(rect))
				{
					g.FillPath(gcolor, gpath);
				}
				using (Pen mypen = new Pen(gcolor))
				{
					g.DrawEllipse(mypen, rect);
					rect.Inflate(-1, -1);
					using (GraphicsPath gpath = GetCheckMarkBorderPath(rect))
					{
						g.DrawPath(mypen, gpath);
					}
				}
			}
		}
		private void DrawDisabledBackGround(Graphics g,Rectangle mrectBox)
		{
			Rectangle rect = mrectBox;
			rect.Inflate(-3, -3);
			using (SolidBrush whiteBrush = new SolidBrush(RadioButtonAdvDisabledCircleBackColor))
			using (Pen whitePen = new Pen(whiteBrush))
				g.DrawEllipse(whitePen, rect);
		}
		/// <summary>
		/// Shrinks the box by 1 pixel, the same as FillBackGround, so the stroke follows the edge
		/// of the filled disc; for a 16x16 box both use (1,1,14,14).
		/// </summary>
		private void DrawBorder(Graphics g, Color borderColor,Rectangle mrectBox)
		{
			Rectangle rect = mrectBox;
			rect.Inflate(-1, -1);
			using (Pen bpen = new Pen(borderColor))
				g.DrawEllipse(bpen, rect);
		}
		/// <summary>
		/// Fills the disc that the other steps draw over. Each branch of DrawRadioButton calls this
		/// first, and once more for a checked idle radio, so it never covers a dot or an outline.
		/// </summary>
		private void FillBackGround(Graphics g, Color backColor, Rectangle mrectBox)
		{
			Rectangle rect = mrectBox;
			rect.Inflate(-1, -1);
			using (Brush sBrush = new SolidBrush(backColor))
				g.FillEllipse(sBrush,rect);
		}

		/// <summary>
		/// Compares the theme name exactly, including case. The first name gives the base palette
		/// and the next three give subclasses. Any other string, including null, gives null, so
		/// callers must handle a null renderer.
		/// </summary>
		internal static RadioButtonAdvRenderer GetColorTable(string theme)
		{
			RadioButtonAdvRenderer renderer = null;
			switch (theme)
			{
				case "Office2016Colorful":
					renderer = new RadioButtonAdvRenderer();
					break;
				case "Office2016White":
					renderer = new Office2016WhiteRadioButtonAdvRenderer();
					break;
				case "Office2016DarkGray":
					renderer = new Office2016DarkGrayRadioButtonAdvRenderer();
					break;
				case "Office2016Black":
					renderer = new Office2016BlackRadioButtonAdvRenderer();
					break;
				default:
					renderer = null;
					break;
			}
			return renderer;
		}
	}
	#endregion

	#region Office2016WhiteRadioButtonAdvRenderer
	/// <summary>
	/// Keeps every base color except the circle's two hover colors, so only a hovered glyph,
	/// checked or unchecked, looks different.
	/// </summary>
	internal class Office2016WhiteRadioButtonAdvRenderer : RadioButtonAdvRenderer
	{
		internal override Color RadioButtonAdvCircleBorderHoverColor => ColorTranslator.FromHtml("#92c0e0");

		internal override Color RadioButtonAdvCircleHoverBackColor => ColorTranslator.FromHtml("#e6f2fa");
	}

	#endregion

	#region Office2016BlackRadioButtonAdvRenderer
	/// <summary>
	/// Overrides all seventeen base color properties. The pressed circle border and pressed icon
	/// share one value, so a pressed checked dot matches the pressed outer outline.
	/// </summary>
	internal class Office2016BlackRadioButtonAdvRenderer : RadioButtonAdvRenderer
	{
		internal override Color RadioButtonAdvBackColor => ColorTranslator.FromHtml("#252525");

		internal override Color RadioButtonAdvForeColor => ColorTranslator.FromHtml("#ffffff");

		internal override Color RadioButtonAdvBorderColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvHotBorderColor => ColorTranslator.FromHtml("#808080");

		internal override Color RadioButtonAdvCircleBorderColor => ColorTranslator.FromHtml("#969696");

		internal override Color RadioButtonAdvIconColor => ColorTranslator.FromHtml("#f0f0f0");

		internal override Color RadioButtonAdvCircleSelectionBorderColor => ColorTranslator.FromHtml("#505050");

		internal override Color RadioButtonAdvCircleBackColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvCircleBorderHoverColor => ColorTranslator.FromHtml("#808080");

		internal override Color RadioButtonAdvCircleHoverBackColor => ColorTranslator.FromHtml("#505050");

		internal override Color RadioButtonAdvHoverIconColor => ColorTranslator.FromHtml("#efefef");

		internal override Color RadioButtonAdvDisabledCircleBorderColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvDisabledCircleBackColor => ColorTranslator.FromHtml("#262626");

		internal override Color RadioButtonAdvPressedCircleBackColor => ColorTranslator.FromHtml("#5e5e5e");

		internal override Color RadioButtonAdvPressedCircleBorderColor => ColorTranslator.FromHtml("#888888");

		internal override Color RadioButtonAdvPressedIconColor => ColorTranslator.FromHtml("#888888");

		internal override Color RadioButtonAdvSelectionFillColor => ColorTranslator.FromHtml("#444444");
	}

	#endregion

	#region Office2016DarkGrayRadioButtonAdvRenderer
	/// <summary>
	/// Also overrides all seventeen base colors. Its selection fill differs from its circle back
	/// color, so a checked idle radio shows the selection fill inside the outline.
	/// </summary>
	internal class Office2016DarkGrayRadioButtonAdvRenderer : RadioButtonAdvRenderer
	{
		internal override Color RadioButtonAdvBackColor => ColorTranslator.FromHtml("#666666");

		internal override Color RadioButtonAdvForeColor => ColorTranslator.FromHtml("#f0f0f0");

		internal override Color RadioButtonAdvBorderColor => ColorTranslator.FromHtml("#444444");

		/// <summary>
		/// The icon, hover icon and pressed icon colors share one value, so the checked dot keeps
		/// the same color in the idle, hover and pressed states.
		/// </summary>
		internal override Color RadioButtonAdvIconColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvHotBorderColor => ColorTranslator.FromHtml("#262626");

		internal override Color RadioButtonAdvCircleBorderColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvCircleSelectionBorderColor => ColorTranslator.FromHtml("#505050");

		internal override Color RadioButtonAdvCircleBackColor => ColorTranslator.FromHtml("#ffffff");

		internal override Color RadioButtonAdvCircleBorderHoverColor => ColorTranslator.FromHtml("#505050");

		internal override Color RadioButtonAdvCircleHoverBackColor => ColorTranslator.FromHtml("#d4d4d4");

		internal override Color RadioButtonAdvHoverIconColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvDisabledCircleBorderColor => ColorTranslator.FromHtml("#969696");

		internal override Color RadioButtonAdvDisabledCircleBackColor => ColorTranslator.FromHtml("#666666");

		internal override Color RadioButtonAdvPressedCircleBackColor => ColorTranslator.FromHtml("#969696");

		internal override Color RadioButtonAdvPressedCircleBorderColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvPressedIconColor => ColorTranslator.FromHtml("#444444");

		internal override Color RadioButtonAdvSelectionFillColor => ColorTranslator.FromHtml("#808080");
	}

	#endregion
}
