using System;
using System.Web.UI;
using System.ComponentModel;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents a state data for the active item state look of the item used by Menu control.
	/// </summary>
	[Serializable()]
	[TypeConverter( typeof( ItemLookStateDataTypeConverter ) )]
	public class DefaultMenuItemLookStateDataActive: DefaultMenuItemLookStateDataDefault
	{
		#region Methods

		/// <summary>
		/// Resets all static fields
		/// </summary>
		public override void Reset()
		{
			// The base reset must run first, because it sets ItemCSSClass to the normal class that
			// this line replaces.
			base.Reset();
			//specific to this class else part of base class
			ItemCSSClass = MenuItemLookDefaults.ItemCSSClass_Active;
		}

		#endregion Methods

		#region Overridden properties

		/// <summary>
		/// Gets or sets css class for the whole item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.ItemCSSClass_Active )]
		public override string ItemCSSClass
		{ 
			// Overridden so that the designer default matches the active class assigned in Reset
			// instead of the base item class.
			get{ return base.ItemCSSClass; }
			set{ base.ItemCSSClass = value; }
		}

		#endregion Overridden properties
	}
}
