namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	/// <summary>
	/// The names the tab strip gives its look states and the ID parts of an item's elements.
	/// </summary>
	internal class TabConstants
	{
		private static readonly string[] c_asTabItemLookStates =
		{
			"Default", "Hover", "Active", "Pushed"
		};

		/// <summary>
		/// The ID suffix of each element of an item, in the order of EHtmlChildElements.
		/// </summary>
		private static readonly string[] c_asItemElementIDParts =
		{
			"", "_IC", "_ICnt", "_I", "_ILC", "_TC", "_IRC", "_ILCnt", "_TCnt", "_IRCnt", "_IL", "_IR", "_CC", "_CCnt", "_C", "", "_SUCnt", "_SDCnt", "_SU", "_SD"
		};

		private TabConstants()
		{
		}

		public static string GetToolBarItemLookStateString(ETabLookState eLookState)
		{
			return c_asTabItemLookStates[(int)eLookState];
		}

		public static string GetPartOfClientID(EHtmlChildElements eElement)
		{
			return c_asItemElementIDParts[(int)eElement];
		}
	}
}
