#region Imports

using System;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl.Designers
{
	#region ItemLookCSSExpandableObjectConverter
	/// <summary>
	/// Provides a type converter to convert TabStripItemLookStateData object 
	/// to and from various other representations.
	/// </summary>
	public class ItemLookCSSExpandableObjectConverter : ExpandableObjectConverterBase
	{
		#region properties
		/// <summary>
		/// Represents type of item look state data.
		/// </summary>
		protected override Type Type
		{
			// Names TabStripItemLookStateData as the type this converter reports to its base
			// class.
			get{return typeof(TabStripItemLookStateData);}
		}

		#endregion
	}
	#endregion
}
