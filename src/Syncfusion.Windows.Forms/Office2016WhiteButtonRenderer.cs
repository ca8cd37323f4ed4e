/*
 * Paints a ButtonAdv in a white Office 2016 style: Render fills the background, draws a border
 * unless BorderStyleAdv is None, then draws text and image on top. The shared brush and pens are
 * built once and reused. Fills made per call are disposed right after use. Text falls back to gray
 * or black when no ForeColor has been set.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms
{
	internal class Office2016WhiteButtonRenderer : ButtonRenderer
	{
		#region Fields
		private Brush whiteBrush;
		private Pen borderColor;
		private Pen hoverBorder;
		private Pen disabledBorder;
		/// <summary>
		/// DrawText tests whether any of these three state bits is set.
		/// </summary>
		private const ButtonAdvState HIGHTLIGHTED = ButtonAdvState.Default | ButtonAdvState.MouseOver | ButtonAdvState.Pressed;
		#endregion

		#region Constructor

		public Office2016WhiteButtonRenderer(ButtonAdv button) : base(button)
		{
		}
		#endregion

		#region Methods

		/// <summary>
		/// The null check on whiteBrush covers all four fields, since they are always assigned
		/// together.
		/// </summary>
		private void CreateDrawingObjects()
		{
			if (this.whiteBrush != null) return;
			this.whiteBrush = new SolidBrush(Color.FromArgb(253, 253, 253));
			this.borderColor = new Pen(Office2016Colors.Bordercolorwhite);
			this.hoverBorder = new Pen(Color.FromArgb(146, 192, 224));
			this.disabledBorder = new Pen(Color.FromArgb(225, 225, 225));
		}

		private void DrawBackground(Graphics g, Rectangle rect, ButtonAdvState state)
		{
			rect.X = -1;
			if (rect.Width > 0 && rect.Height > 0)
			{
				// Saving and restoring the graphics state hands the caller back its own
				// SmoothingMode.
				GraphicsState initState = g.Save();
				g.SmoothingMode = SmoothingMode.Default;
				FillBackground(g, rect, state, this.Button.Enabled);
				if (this.Button.BorderStyleAdv != ButtonAdvBorderStyle.None)
				{
					Drawborder(g, rect, state, this.Button.Enabled);
				}
				g.Restore(initState);
			}
		}

		private void FillBackground(Graphics g, Rectangle rect, ButtonAdvState state, bool enabled)
		{
			this.CreateDrawingObjects();
			Rectangle clientrect = this.Button.ClientRectangle;
			if (enabled)
			{
				// Pressed is tested first, so Pressed plus MouseOver gets the pressed fill;
				// Default comes before MouseOver, so Default plus MouseOver stays white.
				if ((state & ButtonAdvState.Pressed) == ButtonAdvState.Pressed)
				{
					using (Brush backgrndbrush = new SolidBrush(Color.FromArgb(146, 192, 224)))
						g.FillRectangle(backgrndbrush, clientrect);
				}
				else if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
				{
					g.FillRectangle(this.whiteBrush, bounds);
				}
				else if ((state & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
				{
					using (Brush backgrndbrush = new SolidBrush(Color.FromArgb(205, 230, 247)))
						g.FillRectangle(backgrndbrush, clientrect);
				}
			}
			else
			{
				using (Brush backgrndbrush = new SolidBrush(Color.FromArgb(255, 255, 255)))
					g.FillRectangle(backgrndbrush, clientrect);
			}
		}

		/// <summary>
		/// Uses pens that FillBackground creates, which is why DrawBackground must call it first.
		/// Sizes are reduced by one so the one-pixel outline fits inside the bounds.
		/// </summary>
		private void Drawborder(Graphics g, Rectangle rect, ButtonAdvState state, bool enabled)
		{
			if (enabled)
			{
				if ((state & ButtonAdvState.Default) == ButtonAdvState.Default)
					g.DrawRectangle(this.borderColor, 0, 0, bounds.Width - 1, bounds.Height - 1);
				else if ((state & ButtonAdvState.MouseOver) == ButtonAdvState.MouseOver)
					g.DrawRectangle(this.hoverBorder, 0, 0, bounds.Width - 1, bounds.Height - 1);
			}
			else
				g.DrawRectangle(this.disabledBorder, 0, 0, bounds.Width - 1, bounds.Height - 1);
		}

		public override void DrawText(Graphics g, Color textColor)
		{
			ButtonAdv button = this.Button;
			// These color choices only apply while ForeColor is not explicitly set.
			if (!button.ShouldSerializeForeColor())
			{
				if ((button.State & HIGHTLIGHTED) == 0)
					textColor = Color.FromArgb(68, 68, 68);
				else if (button.UseVisualStyle && button.Enabled)
					textColor = Color.FromArgb(0, 0, 0);
			}
			base.DrawText(g, textColor);
		}

		#endregion

		#region Base Overrides

		public override void Render(Graphics g)
		{
			// The background is drawn before the text and image so it does not cover them.
			this.DrawBackground(g, this.bounds, this.Button.State);
			this.DrawTextAndImage(g);
		}
		#endregion
	}
}
