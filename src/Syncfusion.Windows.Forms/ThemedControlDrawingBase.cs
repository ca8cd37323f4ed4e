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

		[DllImport( "uxtheme.dll" )]
		private static extern int GetThemePartSize( IntPtr hTheme, IntPtr hdc, int partId, int stateId, IntPtr rect, int themeSize, out Size size );

		[DllImport( "uxtheme.dll", CharSet = CharSet.Unicode )]
		private static extern int GetThemeTextExtent( IntPtr hTheme, IntPtr hdc, int partId, int stateId, string text, int length, int flags, ref NativeMethods.RECT boundingRect, out NativeMethods.RECT extentRect );

		[DllImport( "uxtheme.dll", CharSet = CharSet.Unicode )]
		private static extern int DrawThemeText( IntPtr hTheme, IntPtr hdc, int partId, int stateId, string text, int length, int flags, int flags2, ref NativeMethods.RECT rect );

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
		/// Gets the handle of the open theme data of this drawing's class.
		/// </summary>
		protected IntPtr HTheme
		{
			get { return Theme; }
		}

		/// <summary>
		/// Gets the size of a theme part; <paramref name="themeSize"/> is the THEMESIZE kind
		/// (0 minimum, 1 true, 2 the size the part is drawn at).
		/// </summary>
		public Size GetPartSize( Graphics g, int part, int state, int themeSize )
		{
			IntPtr hdc = g.GetHdc();
			try
			{
				Size size;
				GetThemePartSize( Theme, hdc, part, state, IntPtr.Zero, themeSize, out size );
				return size;
			}
			finally
			{
				g.ReleaseHdc( hdc );
			}
		}

		/// <summary>
		/// Measures a text as the theme part would draw it within the bounding rectangle.
		/// </summary>
		public Rectangle GetTextExtent( Graphics g, int part, int state, string text, Rectangle boundingRect, int flags )
		{
			IntPtr hdc = g.GetHdc();
			try
			{
				NativeMethods.RECT bounds = new NativeMethods.RECT( boundingRect );
				NativeMethods.RECT extent;
				GetThemeTextExtent( Theme, hdc, part, state, text, -1, flags, ref bounds, out extent );
				return Rectangle.FromLTRB( extent.left, extent.top, extent.right, extent.bottom );
			}
			finally
			{
				g.ReleaseHdc( hdc );
			}
		}

		/// <summary>
		/// Draws a text in the theme part's font and colour.
		/// </summary>
		public void DrawThemeText( Graphics g, int part, int state, string text, Rectangle rect, int flags, int flags2 )
		{
			IntPtr hdc = g.GetHdc();
			try
			{
				NativeMethods.RECT bounds = new NativeMethods.RECT( rect );
				DrawThemeText( Theme, hdc, part, state, text, -1, flags, flags2, ref bounds );
			}
			finally
			{
				g.ReleaseHdc( hdc );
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
