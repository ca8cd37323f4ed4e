using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Where an <see cref="AutoLabel"/> stands beside its control.
	/// </summary>
	public enum AutoLabelPosition
	{
		/// <summary>Left of the control, centred on it.</summary>
		Left,
		/// <summary>Above the control, flush with its left edge.</summary>
		Top
	}

	/// <summary>
	/// A label that keeps its place beside the control it labels: it moves, shows, hides and
	/// enables with it, at <see cref="Gap"/> pixels from it.
	/// </summary>
	public class AutoLabel : Label, IThemeProvider
	{
		private Control labeledControl;
		private AutoLabelPosition position = AutoLabelPosition.Left;
		private int gap = 3;
		private AutoLabelVisualStyle themeStyle;
		private string themeName;
		private string baseThemeName = string.Empty;
		private string visualTheme;
		private bool canApplyTheme = true;
		private bool canOverrideStyle;
		private bool isVisualStyleEnabled;

		public AutoLabel()
		{
			AutoSize = true;
		}

		/// <summary>
		/// Gets or sets the control the label labels.
		/// </summary>
		[DefaultValue( null )]
		public Control LabeledControl
		{
			get { return labeledControl; }
			set
			{
				if ( labeledControl == value )
				{
					return;
				}
				if ( labeledControl != null )
				{
					labeledControl.LocationChanged -= OnLabeledControlChanged;
					labeledControl.SizeChanged -= OnLabeledControlChanged;
					labeledControl.VisibleChanged -= OnLabeledControlChanged;
					labeledControl.EnabledChanged -= OnLabeledControlChanged;
				}
				labeledControl = value;
				if ( value != null )
				{
					value.LocationChanged += OnLabeledControlChanged;
					value.SizeChanged += OnLabeledControlChanged;
					value.VisibleChanged += OnLabeledControlChanged;
					value.EnabledChanged += OnLabeledControlChanged;
				}
				PlaceLabel();
			}
		}

		/// <summary>
		/// Gets or sets where the label stands beside its control.
		/// </summary>
		[DefaultValue( AutoLabelPosition.Left )]
		public AutoLabelPosition Position
		{
			get { return position; }
			set
			{
				position = value;
				PlaceLabel();
			}
		}

		/// <summary>
		/// Gets or sets the space between the label and its control.
		/// </summary>
		[DefaultValue( 3 )]
		public int Gap
		{
			get { return gap; }
			set
			{
				gap = value;
				PlaceLabel();
			}
		}

		/// <summary>
		/// Gets the style the label takes its colours from while a visual style theme is applied.
		/// </summary>
		[Browsable( false )]
		public AutoLabelVisualStyle ThemeStyle
		{
			get
			{
				if ( themeStyle == null )
				{
					themeStyle = new AutoLabelVisualStyle( new AutoLabelStyleInfoIdentity( this ) );
				}
				return themeStyle;
			}
		}

		private void OnLabeledControlChanged( object sender, EventArgs e )
		{
			PlaceLabel();
		}

		/// <summary>
		/// Moves the label beside its control and gives it the control's visibility and state.
		/// </summary>
		private void PlaceLabel()
		{
			if ( labeledControl == null )
			{
				return;
			}
			Visible = labeledControl.Visible;
			Enabled = labeledControl.Enabled;
			if ( position == AutoLabelPosition.Left )
			{
				Location = new Point( labeledControl.Left - gap - Width, labeledControl.Top + ( labeledControl.Height - Height ) / 2 );
			}
			else
			{
				Location = new Point( labeledControl.Left, labeledControl.Top - gap - Height );
			}
		}

		protected override void OnSizeChanged( EventArgs e )
		{
			base.OnSizeChanged( e );
			PlaceLabel();
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			if ( !isVisualStyleEnabled )
			{
				base.OnPaint( e );
				return;
			}
			AutoLabelVisualStyle style = ThemeStyle;
			Rectangle bounds = new Rectangle( 0, 0, Width - 1, Height - 1 );
			using ( GraphicsPath path = DrawingUtils.RoundedRectangle( bounds, style.CornerRadius ) )
			{
				using ( Brush brush = new SolidBrush( Enabled ? style.BackColor : style.DisabledBackColor ) )
				using ( Pen pen = new Pen( Enabled ? style.BorderColor : style.DisabledBorderColor ) )
				{
					e.Graphics.FillPath( brush, path );
					e.Graphics.DrawPath( pen, path );
				}
			}
			TextRenderer.DrawText( e.Graphics, Text, style.Font, ClientRectangle, Enabled ? style.ForeColor : style.DisabledForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left );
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
					Invalidate();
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
			get { return "AutoLabel"; }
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
