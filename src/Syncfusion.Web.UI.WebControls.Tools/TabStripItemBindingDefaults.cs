/*
 * Holds const defaults for a tab strip item: four layout and alignment enum values matching
 * ITabStripItemDefaultBinding, and field names matching ITabStripItemDataBinding, including
 * SelectedField.
 */
#region Using directives

using Styles	   = Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.Styles;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// A defaults class generator.
	/// 
	/// </summary>
	public static class TabStripItemBindingDefaults
	{
		#region Defaults: TabStripItem-Default Binding 


		/// <summary>
		/// Every enum default here is its enum's zero member, so it equals default(T), and none
		/// picks the Inherit member that each of these enums offers.
		/// </summary>
		public const
		TabLayout ChildLayout = TabLayout.Horizontal;

		public const
		TabImageAndTextPosition ImageAndTextPosition = TabImageAndTextPosition.ImageOverText;

		public const
		TabTextAlign TextAlign = TabTextAlign.Left;

		public const
		TabTextLayout TextLayout = TabTextLayout.Horizontal;

		#endregion

	
		#region Defaults: Field Binding

		public const
		string  ChildLayoutField= "";
		
		public const
		string ImageAndTextPositionField= "";
		
		public const
		string TextAlignField= "";
		
		public const
		string TextLayoutField = "";
		
		public const
		string SelectedField = "";

		#endregion
	}

}
