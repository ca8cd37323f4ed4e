/*
 * Supplies the menu's CSS class names and the suffixes that mark an item's state. A static table
 * maps the integer value of an EMenuItemState to its suffix, for example Disabled to "_Disabled".
 * The static constructor fills it once, before any lookup can run.
 */
using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuCSSManager.
	/// </summary>
	internal class MenuCSSManager : Syncfusion.Web.UI.CSSManager
	{
		public const string	DefaultControlRootElementClass	= "menuRoot";
		public const string	DefaultStaticPanelElementClass 	= "menuStaticPanel";
		public const string	DefaultDynamicPanelElementClass 	= "menuDynamicPanel";
		public const string	SlidingHostClassName			= "menuSlidingHost";
		public const string	SlidingChildClassName			= "menuSlidingChild";
		public const string StaticInnerTableClassName	    = "menuStaticTable";
		public const string StaticIndentCellClassName	    = "menuStaticIndentTD";
		public const string StaticPanelCellClassName		= "menuStaticPanelTD";

		private const string			c_sMenuItemStatePart_Active		= "_Active";
		private const string			c_sMenuItemStatePart_Disabled	= "_Disabled";
		private const string			c_sMenuItemStatePart_Checked	= "_Checked";
	
		private static readonly Hashtable	c_htMenuItemStateParts			= new Hashtable();
	

		static MenuCSSManager()
		{
			InitMenuItemStateParts ();
		}
		

		protected static string GetMenuItemStatePart (EMenuItemState eState)
		{
			return GetMenuItemStatePart ((int)eState);
		}
		

		/// <summary>
		/// The Hashtable lookup returns null for a state with no entry; only Active, Disabled and
		/// Checked are registered.
		/// </summary>
		protected static string GetMenuItemStatePart (int nState)
		{
			string sVal = (string)c_htMenuItemStateParts[nState];
			return sVal;
		}
		

		/// <summary>
		/// Keys are stored as boxed int, so callers must convert the state to int for the lookup to
		/// match; the enum overload does this.
		/// </summary>
		private static void InitMenuItemStateParts ()
		{
			c_htMenuItemStateParts[(int)EMenuItemState.Active]	 = c_sMenuItemStatePart_Active;
			c_htMenuItemStateParts[(int)EMenuItemState.Disabled] = c_sMenuItemStatePart_Disabled;
			c_htMenuItemStateParts[(int)EMenuItemState.Checked]	 = c_sMenuItemStatePart_Checked;
		}
	}
}
