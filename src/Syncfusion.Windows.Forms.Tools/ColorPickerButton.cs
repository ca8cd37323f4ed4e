using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// A button that shows its selected colour and, when clicked, drops a
	/// <see cref="ColorUIControl"/> down below itself; the colour picked there becomes the
	/// button's and closes the drop-down.
	/// </summary>
	public class ColorPickerButton : ButtonAdv
	{
		internal ColorUIControl colorUI;
		private PopupControlContainer popup;
		private Color selectedColor = Color.Black;
		private ColorUIGroups colorGroups = ColorUIGroups.All;

		/// <summary>
		/// Raised when a colour is picked in the drop-down.
		/// </summary>
		public event EventHandler ColorSelected;

		/// <summary>
		/// Gets or sets the colour shown on the button.
		/// </summary>
		public Color SelectedColor
		{
			get { return selectedColor; }
			set
			{
				selectedColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Gets or sets the groups the drop-down offers.
		/// </summary>
		[DefaultValue( ColorUIGroups.All )]
		public ColorUIGroups ColorGroups
		{
			get { return colorGroups; }
			set
			{
				colorGroups = value;
				if ( colorUI != null )
				{
					colorUI.ColorGroups = value;
				}
			}
		}

		/// <summary>
		/// Gets whether the drop-down is open.
		/// </summary>
		[Browsable( false )]
		public bool IsDroppedDown
		{
			get { return popup != null && popup.IsShowing(); }
		}

		/// <summary>
		/// Opens the drop-down below the button, showing the selected colour.
		/// </summary>
		public void ShowDropDown()
		{
			if ( popup == null )
			{
				colorUI = new ColorUIControl { Dock = DockStyle.Fill };
				colorUI.ColorSelected += OnColorUISelected;
				popup = new PopupControlContainer { Size = colorUI.Size, ParentControl = this };
				popup.Controls.Add( colorUI );
			}
			colorUI.ColorGroups = colorGroups;
			colorUI.SelectedColor = selectedColor;
			popup.ShowPopup( PointToScreen( new Point( 0, Height ) ) );
		}

		private void OnColorUISelected( object sender, EventArgs e )
		{
			SelectedColor = colorUI.SelectedColor;
			popup.HidePopup( PopupCloseType.Done );
			if ( ColorSelected != null )
			{
				ColorSelected( this, EventArgs.Empty );
			}
		}

		protected override void OnClick( EventArgs e )
		{
			base.OnClick( e );
			if ( IsDroppedDown )
			{
				popup.HidePopup( PopupCloseType.Canceled );
			}
			else
			{
				ShowDropDown();
			}
		}

		/// <summary>
		/// Draws the button, then a swatch of the selected colour along its bottom.
		/// </summary>
		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Rectangle swatch = new Rectangle( 4, Height - 8, Width - 8, 4 );
			using ( Brush brush = new SolidBrush( selectedColor ) )
			{
				e.Graphics.FillRectangle( brush, swatch );
			}
		}

		protected override AccessibleObject CreateAccessibilityInstance()
		{
			return new ColorPickerButtonAccessibleObject( this );
		}

		protected override void Dispose( bool disposing )
		{
			if ( disposing && popup != null )
			{
				popup.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
