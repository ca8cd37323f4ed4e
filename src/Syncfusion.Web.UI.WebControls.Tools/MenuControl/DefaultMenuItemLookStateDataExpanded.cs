using System;
using System.Web.UI;
using System.ComponentModel;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents a state data for the expanded state look of the item used by Menu control
	/// </summary>
	[Serializable()]
	[TypeConverter( typeof( ItemLookStateDataTypeConverter ) )]
	public class DefaultMenuItemLookStateDataExpanded: DefaultMenuItemLookStateDataDefault
	{
		#region Methods
		/// <summary>
		/// Resets all static fields
		/// </summary>
		public override void Reset()
		{
			// The base reset assigns the normal item class first, and it is replaced here with the
			// expanded class.
			base.Reset ();
			//specific to this class
			ItemCSSClass = MenuItemLookDefaults.ItemCSSClass_Expanded;
		}

		#endregion Methods

		#region Overridden properties

		/// <summary>
		/// Gets or sets css class for the whole item. 
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.ItemCSSClass_Expanded )]
		public override string ItemCSSClass
		{ 
			// Overridden so that the designer default matches the expanded class assigned in Reset
			// instead of the base item class.
			get{ return base.ItemCSSClass; }
			set{ base.ItemCSSClass = value; }
		}

		#endregion Overridden properties
	}
}
