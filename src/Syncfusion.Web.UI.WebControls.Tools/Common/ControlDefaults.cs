namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// The defaults the hierarchy controls share; each control's defaults class adds its own.
	/// </summary>
	public class ControlDefaults
	{
		/// <summary>
		/// No custom style sheets: the control links its built-in one.
		/// </summary>
		public const string CustomCSS = "";

		protected ControlDefaults()
		{
		}
	}

	/// <summary>
	/// The base of the defaults of the hierarchy controls' items.
	/// </summary>
	internal class CommonItemDefaults
	{
		protected CommonItemDefaults()
		{
		}
	}
}
