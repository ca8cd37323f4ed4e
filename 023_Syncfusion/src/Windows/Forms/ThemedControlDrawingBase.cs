using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using Syncfusion.Runtime.InteropServices;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Draws the parts of a control class (BUTTON, SCROLLBAR, …) with the system theme (uxtheme).
	/// The theme data is opened on first use and closed when disposed.
	/// </summary>
	public class ThemedControlDrawing : Component
	{
		[DllImport( "uxtheme.dll", CharSet = CharSet.Unicode )]
		private static extern IntPtr OpenThemeData( IntPtr hwnd, string classList );

		[DllImport( "uxtheme.dll" )]
		private static extern int CloseThemeData( IntPtr hTheme );

		[DllImport( "uxtheme.dll" )]
		private static extern int DrawThemeBackground( IntPtr hTheme, IntPtr hdc, int partId, int stateId, ref NativeMethods.RECT rect, IntPtr clipRect );

		[DllImport( "uxtheme.dll" )]
		private static extern int GetThemeSysColor( IntPtr hTheme, int colorId );

		private readonly string className;
		private IntPtr theme;

		public ThemedControlDrawing( string className )
		{
			this.className = className;
		}

		public ThemedControlDrawing( string className, IComponent owner )
			: this( className )
		{
			if ( owner != null && owner.Site != null && owner.Site.Container != null )
			{
				owner.Site.Container.Add( this );
			}
		}

		/// <summary>
		/// True: the parts are drawn mirrored, for right-to-left controls.
		/// </summary>
		public bool DrawMirrored { get; set; }

		private IntPtr Theme
		{
			get
			{
				if ( theme == IntPtr.Zero )
				{
					theme = OpenThemeData( IntPtr.Zero, className );
				}
				return theme;
			}
		}

		/// <summary>
		/// Draws the background of a part in a state.
		/// </summary>
		public void DrawThemeBackground( Graphics g, int part, int state, Rectangle rect )
		{
			IntPtr hdc = g.GetHdc();
			try
			{
				NativeMethods.RECT bounds = new NativeMethods.RECT( rect );
				if ( DrawMirrored )
				{
					bounds = new NativeMethods.RECT( rect.Right, rect.Top, rect.Left, rect.Bottom );
				}
				DrawThemeBackground( Theme, hdc, part, state, ref bounds, IntPtr.Zero );
			}
			finally
			{
				g.ReleaseHdc( hdc );
			}
		}

		/// <summary>
		/// A system colour as the theme gives it (COLOR_* index).
		/// </summary>
		public Color GetThemeSysColor( int colorId )
		{
			return ColorTranslator.FromWin32( GetThemeSysColor( Theme, colorId ) );
		}

		protected override void Dispose( bool disposing )
		{
			if ( theme != IntPtr.Zero )
			{
				CloseThemeData( theme );
				theme = IntPtr.Zero;
			}
			base.Dispose( disposing );
		}
	}

	/// <summary>
	/// Draws the non-client area (border, frame) of a window.
	/// </summary>
	public interface INonClientPaintingSupport
	{
		IntPtr NonClientPaint( System.Windows.Forms.PaintEventArgs e, Rectangle displayRect, Rectangle windowRectInScreen );
	}
}
