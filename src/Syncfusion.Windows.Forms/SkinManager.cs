using System.Windows.Forms;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Applies a visual theme, by name, to a control and the controls it holds, and keeps the
	/// theme chosen for the whole application, which forms take on when they are created.
	/// </summary>
	public static class SkinManager
	{
		private static string applicationVisualTheme;
		private static bool isThemeChanged;

		/// <summary>
		/// The theme of the whole application; null until one is chosen.
		/// </summary>
		public static string ApplicationVisualTheme
		{
			get
			{
				return applicationVisualTheme;
			}
			set
			{
				if ( applicationVisualTheme != value )
				{
					applicationVisualTheme = value;
					isThemeChanged = true;
				}
			}
		}

		/// <summary>
		/// True once an application theme was chosen.
		/// </summary>
		public static bool IsThemeChanged
		{
			get
			{
				return isThemeChanged;
			}
		}

		/// <summary>
		/// Gives the theme to the control and to every control it holds that can take one.
		/// </summary>
		public static void SetVisualStyle( Control control, string visualTheme )
		{
			if ( control == null || visualTheme == null )
			{
				return;
			}
			IVisualStyle themed = control as IVisualStyle;
			if ( themed != null )
			{
				themed.VisualTheme = visualTheme;
			}
			foreach ( Control child in control.Controls )
			{
				SetVisualStyle( child, visualTheme );
			}
		}
	}

	/// <summary>
	/// A control or component that takes a visual theme by name.
	/// </summary>
	public interface IVisualStyle
	{
		string VisualTheme { get; set; }
	}
}
