using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.WinForms.Core;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A gradient panel with rounded corners: the panel is cut to its rounded outline, a band of
	/// <see cref="BorderThickness"/> runs along it, and the content is kept clear of the corners.
	/// Under a visual style theme the band and the inner area take the style's colours.
	/// </summary>
	public class GradientPanelExt : GradientPanel
	{
		private int cornerRadius = 12;
		private int borderThickness = 1;

		public GradientPanelExt()
		{
			OnCornerRadiusChangedExt();
		}

		/// <summary>
		/// Gets or sets the radius of the corners.
		/// </summary>
		[DefaultValue( 12 )]
		public int CornerRadius
		{
			get { return IsVisualStyleEnabled ? ThemeStyle.CornerRadius : cornerRadius; }
			set
			{
				cornerRadius = Math.Max( 0, value );
				OnCornerRadiusChangedExt();
				RefreshPath();
			}
		}

		/// <summary>
		/// Gets or sets the width of the band along the outline.
		/// </summary>
		[DefaultValue( 1 )]
		public int BorderThickness
		{
			get { return IsVisualStyleEnabled ? ThemeStyle.BorderThickness : borderThickness; }
			set
			{
				borderThickness = Math.Max( 0, value );
				OnCornerRadiusChangedExt();
				RefreshPath();
			}
		}

		/// <summary>
		/// Gets the style the panel takes its colours and shape from while a visual style theme is
		/// applied.
		/// </summary>
		[Browsable( false )]
		public new GradientPanelExtVisualStyle ThemeStyle
		{
			get { return (GradientPanelExtVisualStyle) base.ThemeStyle; }
		}

		protected override GradientPanelVisualStyle CreateThemeStyle()
		{
			return new GradientPanelExtVisualStyle( new GradientPanelExtStyleInfoIdentity( this ) );
		}

		/// <summary>
		/// Keeps docked content clear of the band and the corners: the padding is where an arc of
		/// the radius meets the corner's diagonal.
		/// </summary>
		internal void OnCornerRadiusChangedExt()
		{
			int inset = BorderThickness + (int) Math.Ceiling( CornerRadius * ( 1 - Math.Sqrt( 0.5 ) ) );
			Padding = new Padding( inset );
		}

		/// <summary>
		/// Cuts the panel to its rounded outline anew and repaints it.
		/// </summary>
		internal void RefreshPath()
		{
			if ( CornerRadius > 0 )
			{
				using ( GraphicsPath outline = DrawingUtils.RoundedRectangle( new Rectangle( 0, 0, Width, Height ), CornerRadius ) )
				{
					Region = new Region( outline );
				}
			}
			else
			{
				Region = null;
			}
			Invalidate();
		}

		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
			RefreshPath();
		}

		protected override void OnPaintBackground( PaintEventArgs e )
		{
			base.OnPaintBackground( e );
			if ( IsVisualStyleEnabled )
			{
				int thickness = BorderThickness;
				Rectangle inner = Rectangle.Inflate( ClientRectangle, -thickness, -thickness );
				using ( GraphicsPath path = DrawingUtils.RoundedRectangle( inner, Math.Max( 0, CornerRadius - thickness ) ) )
				using ( Brush brush = new SolidBrush( Enabled ? ThemeStyle.InnerBackColor : ThemeStyle.DisabledInnerBackColor ) )
				{
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.FillPath( brush, path );
				}
			}
		}

		/// <summary>
		/// Draws the outline (and, under a visual style, the inner edge of the band) with rounded
		/// corners.
		/// </summary>
		protected override void DrawBorder( Graphics graphics )
		{
			int thickness = BorderThickness;
			if ( thickness <= 0 && !IsVisualStyleEnabled )
			{
				return;
			}
			Color outer = IsVisualStyleEnabled ? ( Enabled ? ThemeStyle.BorderColor : ThemeStyle.DisabledBorderColor ) : BorderColor;
			graphics.SmoothingMode = SmoothingMode.AntiAlias;
			using ( GraphicsPath path = DrawingUtils.RoundedRectangle( new Rectangle( 0, 0, Width - 1, Height - 1 ), CornerRadius ) )
			using ( Pen pen = new Pen( outer, Math.Max( 1, thickness ) ) )
			{
				graphics.DrawPath( pen, path );
			}
			if ( IsVisualStyleEnabled )
			{
				Rectangle inner = new Rectangle( thickness, thickness, Width - 1 - thickness * 2, Height - 1 - thickness * 2 );
				using ( GraphicsPath path = DrawingUtils.RoundedRectangle( inner, Math.Max( 0, CornerRadius - thickness ) ) )
				using ( Pen pen = new Pen( Enabled ? ThemeStyle.InnerBorderColor : ThemeStyle.DisabledInnerBorderColor ) )
				{
					graphics.DrawPath( pen, path );
				}
			}
		}
	}
}
