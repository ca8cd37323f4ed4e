using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Draws one tab of a <see cref="TabBar"/> in the plain look: a trapezoid that overlaps its
	/// neighbours, the pushed (selected) tab lighter and with a bold label. The themed renderers
	/// derive from it and replace the background, borders, fonts and colours.
	/// </summary>
	public class TabsRendererBase
	{
		/// <summary>
		/// Width the slanted sides of a tab take; neighbouring tabs overlap by this much.
		/// </summary>
		private const int c_overlapWidth = 10;

		/// <summary>
		/// Space kept between the tab's edge, its image and its text.
		/// </summary>
		protected int m_imageTextIndent = 4;

		private readonly InternalTab parent;
		private Font boldFont;
		private Font boldFontSource;

		public TabsRendererBase( InternalTab parent )
		{
			this.parent = parent;
		}

		/// <summary>
		/// Gets the tab this renderer draws.
		/// </summary>
		public InternalTab Parent
		{
			get { return parent; }
		}

		/// <summary>
		/// Gets the tab this renderer draws, through which the bar (its Owner) is reached.
		/// </summary>
		public InternalTab TabBar
		{
			get { return parent; }
		}

		/// <summary>
		/// Gets the tab's bounds in the bar.
		/// </summary>
		public Rectangle Bounds
		{
			get { return parent != null ? parent.Bounds : Rectangle.Empty; }
		}

		/// <summary>
		/// Gets the tab's label.
		/// </summary>
		protected string TabText
		{
			get { return parent != null ? parent.Label : string.Empty; }
		}

		private Font OwnerFont
		{
			get { return parent != null && parent.Owner != null ? parent.Owner.Font : Control.DefaultFont; }
		}

		/// <summary>
		/// Gets the font of the pushed tab: the bar's font in bold.
		/// </summary>
		protected virtual Font ActiveTabFont
		{
			get
			{
				Font font = OwnerFont;
				if ( boldFont == null || boldFontSource != font )
				{
					boldFontSource = font;
					boldFont = new Font( font, FontStyle.Bold );
				}
				return boldFont;
			}
		}

		/// <summary>
		/// Gets the font of the other tabs: the bar's font.
		/// </summary>
		protected virtual Font InactiveTabFont
		{
			get { return OwnerFont; }
		}

		/// <summary>
		/// Gets the colour of the label.
		/// </summary>
		protected virtual Color ForeColor
		{
			get { return parent != null && parent.Owner != null ? parent.Owner.ForeColor : SystemColors.ControlText; }
		}

		/// <summary>
		/// Gets the colour of the label: in a tab bar splitter drawn in an Office 2016 look, the
		/// look's colour for the tab's state, else <see cref="ForeColor"/>.
		/// </summary>
		private Color TextColor
		{
			get
			{
				TabBarSplitterControl splitter = parent.Owner != null ? parent.Owner.Parent as TabBarSplitterControl : null;
				Office2016TabsRenderer table = splitter != null ? splitter.Office2016TabsRenderer : null;
				if ( table == null )
				{
					return ForeColor;
				}
				return parent.Pushed ? table.PushedTabForeColor : parent.Hovered ? table.HoverTabForeColor : table.NormalTabForeColor;
			}
		}

		/// <summary>
		/// Draws the whole tab: background, borders, then image and label.
		/// </summary>
		public void Draw( Graphics g )
		{
			DrawBackground( g );
			DrawBorders( g );
			DrawTextAndImage( g, Bounds );
		}

		private Point[] GetOutline()
		{
			Rectangle r = Bounds;
			int slant = GetOverlappedWidth();
			return new Point[]
			{
				new Point( r.Left, r.Top ), new Point( r.Right - 1, r.Top ),
				new Point( r.Right - 1 - slant, r.Bottom - 1 ), new Point( r.Left + slant, r.Bottom - 1 )
			};
		}

		/// <summary>
		/// Fills the tab: the window colour for the pushed tab, the control colour (lighter while
		/// hovered) for the others.
		/// </summary>
		public virtual void DrawBackground( Graphics g )
		{
			Color back = parent.Pushed ? SystemColors.Window : parent.Hovered ? ControlPaint.Light( SystemColors.Control ) : SystemColors.Control;
			using ( Brush brush = new SolidBrush( back ) )
			{
				g.FillPolygon( brush, GetOutline() );
			}
		}

		/// <summary>
		/// Outlines the sides and the bottom of the tab.
		/// </summary>
		internal virtual void DrawBorders( Graphics g )
		{
			Point[] outline = GetOutline();
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using ( Pen pen = new Pen( SystemColors.ControlDark ) )
			{
				g.DrawLines( pen, new Point[] { outline[1], outline[2], outline[3], outline[0] } );
			}
			g.SmoothingMode = mode;
		}

		/// <summary>
		/// Draws the tab's image (from the bar's image list) and its label, centred in what is left.
		/// </summary>
		protected virtual void DrawTextAndImage( Graphics g, Rectangle rectTextAndImage )
		{
			Rectangle rectText = rectTextAndImage;
			rectText.Inflate( -GetOverlappedWidth() / 2, 0 );
			IInternalTabParent tb = parent.Owner;
			if ( tb != null && tb.ImageList != null && parent.ImageIndex >= 0 && parent.ImageIndex < tb.ImageList.Images.Count )
			{
				Size imageSize = tb.ImageList.ImageSize;
				Rectangle rectImage = new Rectangle( rectText.X + m_imageTextIndent, rectText.Y + ( rectText.Height - imageSize.Height ) / 2, imageSize.Width, imageSize.Height );
				g.DrawImage( tb.ImageList.Images[parent.ImageIndex], rectImage );
				rectText.Width -= rectImage.Right - rectText.X;
				rectText.X = rectImage.Right;
			}
			DrawText( g, TabText, parent.Pushed ? ActiveTabFont : InactiveTabFont, TextColor, rectText, parent.Enabled );
		}

		/// <summary>
		/// Draws a label centred in the rectangle, cut with an ellipsis where it does not fit;
		/// grey when the tab is disabled.
		/// </summary>
		protected void DrawText( Graphics g, string text, Font font, Color color, Rectangle rect, bool enabled )
		{
			TextFormatFlags flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix;
			TextRenderer.DrawText( g, text, font, rect, enabled ? color : SystemColors.GrayText, flags );
		}

		/// <summary>
		/// Gets the size the tab wants: its label in the wider of the two fonts, the image, the
		/// indents and the slanted sides.
		/// </summary>
		public virtual Size GetItemPreferredSize()
		{
			string text = string.IsNullOrEmpty( TabText ) ? "X" : TabText;
			Size size = new Size( Math.Max( TextRenderer.MeasureText( text, ActiveTabFont ).Width, TextRenderer.MeasureText( text, InactiveTabFont ).Width ), 0 );
			IInternalTabParent tb = parent.Owner;
			if ( tb != null && tb.ImageList != null && parent.ImageIndex >= 0 && parent.ImageIndex < tb.ImageList.Images.Count )
			{
				size.Width += tb.ImageList.ImageSize.Width + m_imageTextIndent;
				size.Height = tb.ImageList.ImageSize.Height;
			}
			size.Width += m_imageTextIndent * 2 + GetOverlappedWidth() * 2;
			return size;
		}

		/// <summary>
		/// Gets by how much the tab overlaps its right neighbour.
		/// </summary>
		public virtual int GetOverlappedWidth()
		{
			return c_overlapWidth;
		}
	}

	/// <summary>
	/// Text measuring shared by the renderers.
	/// </summary>
	public static class ControlDrawing
	{
		/// <summary>
		/// Measures a single-line string as it is displayed (without the padding GDI+ adds), in the
		/// graphics' units.
		/// </summary>
		public static Size MeasureDisplayStringSize( Graphics g, string text, Font font, bool useMnemonic )
		{
			TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.NoPadding;
			if ( !useMnemonic )
			{
				flags |= TextFormatFlags.NoPrefix;
			}
			return TextRenderer.MeasureText( g, text, font, new Size( int.MaxValue, int.MaxValue ), flags );
		}
	}
}
