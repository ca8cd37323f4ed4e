using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// The look of the boxes shown by <see cref="MessageBoxAdv"/>.
	/// </summary>
	public enum MessageBoxStyle
	{
		/// <summary>
		/// A Metro form coloured by <see cref="MessageBoxAdv.MetroColorTable"/>.
		/// </summary>
		Metro,

		/// <summary>
		/// The Office 2013 look, in <see cref="MessageBoxAdv.Office2013Theme"/>.
		/// </summary>
		Office2013,

		/// <summary>
		/// The Office 2016 look, in <see cref="MessageBoxAdv.Office2016Theme"/>.
		/// </summary>
		Office2016
	}

	/// <summary>
	/// Shows a themed message box: text, caption, a set of buttons or buttons named by the
	/// caller, an icon, and an optional details pane that the user expands. The settings below
	/// apply to every box shown afterwards.
	/// </summary>
	public static class MessageBoxAdv
	{
		/// <summary>
		/// The text of the details pane of the box being shown; empty for a box without one.
		/// </summary>
		internal static string detailsText = string.Empty;

		/// <summary>
		/// True once <see cref="MaximumSize"/> was set by the caller.
		/// </summary>
		internal static bool isMaximumSizeChanged;

		private static Size maximumSize = new Size( 600, 600 );
		private static MetroStyleColorTable metroColorTable = new MetroStyleColorTable();

		static MessageBoxAdv()
		{
			DropShadow = true;
			CaptionAlign = HorizontalAlignment.Left;
			Office2007Theme = Office2007Theme.Blue;
		}

		/// <summary>
		/// The look of the boxes.
		/// </summary>
		public static MessageBoxStyle MessageBoxStyle { get; set; }

		/// <summary>
		/// The colours of the Office 2013 look.
		/// </summary>
		public static Office2013Theme Office2013Theme { get; set; }

		/// <summary>
		/// The colours of the Office 2016 look.
		/// </summary>
		public static Office2016Theme Office2016Theme { get; set; }

		/// <summary>
		/// The frame colours of the Metro look.
		/// </summary>
		public static Office2007Theme Office2007Theme { get; set; }

		/// <summary>
		/// The colours of the Metro look.
		/// </summary>
		public static MetroStyleColorTable MetroColorTable
		{
			get
			{
				return metroColorTable;
			}
			set
			{
				metroColorTable = value ?? new MetroStyleColorTable();
			}
		}

		/// <summary>
		/// The name of the theme the boxes take on; kept for the controls that show boxes.
		/// </summary>
		public static string ThemeName { get; set; }

		/// <summary>
		/// True: the user can resize the box; the details pane takes the extra height.
		/// </summary>
		public static bool CanResize { get; set; }

		/// <summary>
		/// True: the box casts a shadow.
		/// </summary>
		public static bool DropShadow { get; set; }

		/// <summary>
		/// Where the caption sits in the title bar.
		/// </summary>
		public static HorizontalAlignment CaptionAlign { get; set; }

		/// <summary>
		/// The largest size of a box; the text wraps to fit.
		/// </summary>
		public static Size MaximumSize
		{
			get
			{
				return maximumSize;
			}
			set
			{
				maximumSize = value;
				isMaximumSizeChanged = true;
			}
		}

		/// <summary>
		/// The fonts of the caption, the text, the buttons and the details pane; null for the defaults.
		/// </summary>
		public static Font CaptionFont { get; set; }
		public static Font MessageFont { get; set; }
		public static Font ButtonFont { get; set; }
		public static Font DetailsFont { get; set; }

		public static DialogResult Show( string text )
		{
			return Show( null, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, null );
		}

		public static DialogResult Show( string text, string caption )
		{
			return Show( null, text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, null );
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons )
		{
			return Show( null, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, null );
		}

		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return Show( null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, null );
		}

		public static DialogResult Show( IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon )
		{
			return Show( owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, null );
		}

		public static DialogResult Show( IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton )
		{
			return Show( owner, text, caption, buttons, icon, defaultButton, null );
		}

		/// <summary>
		/// Shows a box with a details pane holding the given text, collapsed at first.
		/// </summary>
		public static DialogResult Show( string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, string details )
		{
			return Show( null, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, details );
		}

		/// <summary>
		/// Shows a box and answers the button the user pressed.
		/// </summary>
		public static DialogResult Show( IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, string details )
		{
			detailsText = details ?? string.Empty;
			try
			{
				using ( Form box = CreateMessageBox( owner, text, caption, buttons, icon, defaultButton ) )
				{
					return box.ShowDialog( owner );
				}
			}
			finally
			{
				detailsText = string.Empty;
			}
		}

		/// <summary>
		/// Shows a box with buttons named by the caller and answers the index of the one pressed,
		/// or -1 when the box was closed otherwise.
		/// </summary>
		public static int Show( IWin32Window owner, string text, string caption, string[] buttons, MessageBoxIcon icon, string details )
		{
			detailsText = details ?? string.Empty;
			try
			{
				switch ( MessageBoxStyle )
				{
					case MessageBoxStyle.Office2013:
						using ( Office2013StyleMessageBoxAdv box = new Office2013StyleMessageBoxAdv( owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0, false, null, null, Size.Empty, Office2013Theme ) )
						{
							box.ShowDialog( owner );
							return box.ClickedIndex;
						}
					case MessageBoxStyle.Office2016:
						using ( Office2016StyleMessageBoxAdv box = new Office2016StyleMessageBoxAdv( owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0, false, null, null, Size.Empty, Office2016Theme ) )
						{
							box.ShowDialog( owner );
							return box.ClickedIndex;
						}
					default:
						using ( MessageBoxMetroStyleFormAdv box = new MessageBoxMetroStyleFormAdv( owner, text, caption, buttons, icon, MessageBoxDefaultButton.Button1, 0, false, null, null, Size.Empty ) )
						{
							box.ShowDialog( owner );
							return box.ClickedIndex;
						}
				}
			}
			finally
			{
				detailsText = string.Empty;
			}
		}

		/// <summary>
		/// The box of the current <see cref="MessageBoxStyle"/>, ready to be shown.
		/// </summary>
		internal static Form CreateMessageBox( IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton )
		{
			switch ( MessageBoxStyle )
			{
				case MessageBoxStyle.Office2013:
					Office2013StyleMessageBoxAdv office2013 = new Office2013StyleMessageBoxAdv( owner, text, caption, buttons, icon, defaultButton, 0, false, null );
					office2013.Office2013Theme = Office2013Theme;
					return office2013;
				case MessageBoxStyle.Office2016:
					Office2016StyleMessageBoxAdv office2016 = new Office2016StyleMessageBoxAdv( owner, text, caption, buttons, icon, defaultButton, 0, false, null );
					office2016.Office2016Theme = Office2016Theme;
					return office2016;
				default:
					return new MessageBoxMetroStyleFormAdv( owner, text, caption, buttons, icon, defaultButton, 0, false, null );
			}
		}

		/// <summary>
		/// The image of the details button (Expand.png, Collapse.png), twice as large on screens of 168 DPI and more.
		/// </summary>
		internal static Image GetButtonImage( string name )
		{
			return DpiAware.GetImage( typeof( MessageBoxAdv ).Assembly, "Syncfusion.Windows.Forms.MessageBoxAdv.", name );
		}

		/// <summary>
		/// The width the button needs for its text and image, with a margin on each side.
		/// </summary>
		internal static int GetButtonWidth( ButtonAdv button, Graphics g )
		{
			using ( g )
			{
				int width = TextRenderer.MeasureText( g, button.Text, button.Font ).Width;
				if ( button.Image != null )
				{
					width += button.Image.Width + (int)DpiAware.LogicalToDeviceUnits( 4f );
				}
				return width + 2 * (int)DpiAware.LogicalToDeviceUnits( 10f );
			}
		}
	}
}
