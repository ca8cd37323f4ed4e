using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A text box whose single border is drawn in a colour of its own (rounded by CornerRadius), in
	/// the hover and focus colours of its look: the Office 2016 colour tables of
	/// <see cref="TextBoxExtRenderer"/>, or the visual style of its theme.
	/// </summary>
	public class TextBoxExt : TextBox, IThemeProvider
	{
		/// <summary>
		/// The looks of the text box.
		/// </summary>
		public enum theme
		{
			Default,
			Office2016Colorful,
			Office2016White,
			Office2016Black,
			Office2016DarkGray
		}

		private theme style = theme.Default;
		private Color borderColor = SystemColors.WindowFrame;
		private int cornerRadius;
		private bool hovered;
		private TextBoxExtVisualStyle themeStyle;
		private string themeName;
		private string baseThemeName = string.Empty;
		private string visualTheme;
		private bool canApplyTheme = true;
		private bool canOverrideStyle;
		private bool isVisualStyleEnabled;

		public TextBoxExt()
		{
			BorderStyle = BorderStyle.FixedSingle;
		}

		/// <summary>
		/// Gets or sets the look; an Office 2016 look takes its colours from its colour table.
		/// </summary>
		[DefaultValue( theme.Default )]
		public theme Style
		{
			get { return style; }
			set
			{
				if ( style != value )
				{
					style = value;
					ApplyColors();
				}
			}
		}

		/// <summary>
		/// Gets the colour table of the Office 2016 look, or null.
		/// </summary>
		internal TextBoxExtRenderer ColorTable
		{
			get { return TextBoxExtRenderer.GetColorTable( style ); }
		}

		/// <summary>
		/// Gets or sets the colour of the single border.
		/// </summary>
		public Color BorderColor
		{
			get { return borderColor; }
			set
			{
				if ( borderColor != value )
				{
					borderColor = value;
					InvalidateWindow();
				}
			}
		}

		/// <summary>
		/// Gets or sets the radius of the border's corners.
		/// </summary>
		[DefaultValue( 0 )]
		public int CornerRadius
		{
			get { return cornerRadius; }
			set
			{
				cornerRadius = Math.Max( 0, value );
				InvalidateWindow();
			}
		}

		/// <summary>
		/// Gets the style the text box takes its colours from while a visual style theme is applied.
		/// </summary>
		[Browsable( false )]
		public TextBoxExtVisualStyle ThemeStyle
		{
			get
			{
				if ( themeStyle == null )
				{
					themeStyle = CreateThemeStyle();
				}
				return themeStyle;
			}
		}

		/// <summary>
		/// Creates the visual style of the text box (the numeric boxes make theirs).
		/// </summary>
		protected virtual TextBoxExtVisualStyle CreateThemeStyle()
		{
			return new TextBoxExtVisualStyle( new TextBoxExtStyleInfoIdentity( this ) );
		}

		/// <summary>
		/// Gets the colour the border has now: disabled, focused, hovered or at rest.
		/// </summary>
		protected Color CurrentBorderColor
		{
			get
			{
				if ( isVisualStyleEnabled )
				{
					return !Enabled ? ThemeStyle.DisabledBorderColor : Focused ? ThemeStyle.FocusedBorderColor : hovered ? ThemeStyle.HoverBorderColor : ThemeStyle.BorderColor;
				}
				TextBoxExtRenderer table = ColorTable;
				if ( table != null )
				{
					return !Enabled ? table.TextBoxDisableBorderColor : Focused ? table.TextBoxSelectedBorderColor : hovered ? table.TextBoxHoverBorderColor : table.TextBoxEnableBorderColor;
				}
				return borderColor;
			}
		}

		/// <summary>
		/// Takes the back and fore colours of the look.
		/// </summary>
		protected virtual void ApplyColors()
		{
			if ( isVisualStyleEnabled )
			{
				BackColor = Enabled ? ThemeStyle.BackColor : ThemeStyle.DisabledBackColor;
				ForeColor = Enabled ? ThemeStyle.ForeColor : ThemeStyle.DisabledForeColor;
				Font = ThemeStyle.Font;
				CornerRadius = ThemeStyle.CornerRadius;
			}
			else
			{
				TextBoxExtRenderer table = ColorTable;
				if ( table != null )
				{
					BackColor = Enabled ? table.TextBoxFillColor : table.TextBoxDisableFillColor;
					ForeColor = Enabled ? table.TextBoxEnableTextColor : table.TextBoxDisableTextColor;
				}
			}
			InvalidateWindow();
		}

		/// <summary>
		/// Repaints the border (the window's frame) along with the text.
		/// </summary>
		public void InvalidateWindow()
		{
			if ( IsHandleCreated )
			{
				NativeMethods.RedrawWindow( Handle, IntPtr.Zero, IntPtr.Zero, NativeMethods.RDW_INVALIDATE | NativeMethods.RDW_FRAME );
			}
			Invalidate();
		}

		protected override void WndProc( ref Message m )
		{
			base.WndProc( ref m );
			if ( m.Msg == NativeMethods.WM_NCPAINT && BorderStyle == BorderStyle.FixedSingle )
			{
				DrawBorder();
			}
		}

		/// <summary>
		/// Draws the single border in its current colour over the window's frame.
		/// </summary>
		private void DrawBorder()
		{
			IntPtr dc = NativeMethods.GetWindowDC( Handle );
			if ( dc == IntPtr.Zero )
			{
				return;
			}
			try
			{
				using ( Graphics g = Graphics.FromHdc( dc ) )
				using ( Pen pen = new Pen( CurrentBorderColor ) )
				{
					Rectangle r = new Rectangle( 0, 0, Width - 1, Height - 1 );
					if ( cornerRadius > 0 )
					{
						using ( GraphicsPath path = DrawingUtils.RoundedRectangle( r, cornerRadius ) )
						{
							g.SmoothingMode = SmoothingMode.AntiAlias;
							g.DrawPath( pen, path );
						}
					}
					else
					{
						g.DrawRectangle( pen, r );
					}
				}
			}
			finally
			{
				NativeMethods.ReleaseDC( Handle, dc );
			}
		}

		protected override void OnMouseEnter( EventArgs e )
		{
			base.OnMouseEnter( e );
			hovered = true;
			InvalidateWindow();
		}

		protected override void OnMouseLeave( EventArgs e )
		{
			base.OnMouseLeave( e );
			hovered = false;
			InvalidateWindow();
		}

		protected override void OnGotFocus( EventArgs e )
		{
			base.OnGotFocus( e );
			InvalidateWindow();
		}

		protected override void OnLostFocus( EventArgs e )
		{
			base.OnLostFocus( e );
			InvalidateWindow();
		}

		protected override void OnEnabledChanged( EventArgs e )
		{
			base.OnEnabledChanged( e );
			ApplyColors();
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new TextBoxExtAccessibility( this );
		}

		#region IThemeProvider

		public event ThemeChangedEventHandler ThemeNameChanged;

		[DefaultValue( null )]
		public string ThemeName
		{
			get { return themeName; }
			set
			{
				if ( themeName != value )
				{
					if ( value == null )
					{
						throw new ArgumentNullException( "ThemeName", "value cannot be null" );
					}
					baseThemeName = string.Empty;
					themeName = value;
					isVisualStyleEnabled = ThemeHelper.IsVisualStyleBasedTheme( this );
					ApplyColors();
					if ( ThemeNameChanged != null )
					{
						ThemeNameChanged( this, new ThemeChangedEventArgs( value ) );
					}
				}
			}
		}

		[Browsable( false )]
		public string ControlName
		{
			get { return GetType().Name; }
		}

		string IThemeProvider.BaseThemeName
		{
			get { return baseThemeName; }
			set { baseThemeName = value; }
		}

		[DefaultValue( true )]
		public bool CanApplyTheme
		{
			get { return canApplyTheme; }
			set { canApplyTheme = value; }
		}

		[DefaultValue( false )]
		public bool CanOverrideStyle
		{
			get { return canOverrideStyle; }
			set { canOverrideStyle = value; }
		}

		[Browsable( false )]
		public bool IsVisualStyleEnabled
		{
			get { return isVisualStyleEnabled; }
		}

		string IVisualStyle.VisualTheme
		{
			get { return visualTheme; }
			set
			{
				if ( visualTheme != value )
				{
					visualTheme = value;
					ThemeName = value;
				}
			}
		}

		public string GetActiveThemeName()
		{
			return themeName;
		}

		#endregion
	}
}
