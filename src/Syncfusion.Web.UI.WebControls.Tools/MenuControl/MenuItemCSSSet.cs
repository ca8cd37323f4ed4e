using System;
using System.Web.UI;
using System.ComponentModel;
using System.Resources;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents an abstract class that is base for all types of the CSS sets usef by the Menu control.
	/// </summary>
	[Serializable()]
	[TypeConverter(typeof(ExpandableObjectConverter))]	
	public abstract class MenuItemCSSSet: Syncfusion.Web.UI.WebControls.Tools.Common.CommonItemLookStateData // the common item CSS set is CommonItemLookStateData in the built part
	{
		#region Methods

		/// <summary>
		/// Resets all values that can be stored into view state
		/// </summary>
		public override void Reset()
		{
			// The base reset runs before these parts are cleared, so all eight part classes end up
			// empty whatever the base sets.
			base.Reset();

			//from abstract class
			LeftImageCellCSSClass		= "";
			// Derived sets that call this method then assign their own defaults, which overwrite
			// these empty values.
			TextCellCSSClass			= "";
			RightImageCellCSSClass		= "";
			TextContainerCSSClass		= "";
			LeftImageContainerCSSClass	= "";
			RightImageContainerCSSClass	= "";
			LeftImageCSSClass			= "";
			RightImageCSSClass			= "";
		}
		
		#endregion Methods
	}
}
