using System;
using System.Web.UI;
using System.ComponentModel;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;


namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents a state data for the hover state look of the item used by Menu control
	/// </summary>
	[Serializable()]
	[TypeConverter( typeof( ItemLookStateDataTypeConverter ) )]
	public class DefaultMenuItemLookStateDataHover: DefaultMenuItemLookStateDataDefault
	{
		#region Methods

		/// <summary>
		/// Resets all static fields
		/// </summary>
		public override void Reset()
		{
			// Inherits every part class from the default state and overrides only the whole item
			// class.
			base.Reset();

			//specific to this class
			ItemCSSClass = MenuItemLookDefaults.ItemCSSClass_Hover;
		}

		#endregion Methods

		#region Overridden properties

		/// <summary>
		/// Gets or sets css class for the whole item
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.ItemCSSClass_Hover )]
		public override string ItemCSSClass
		{ 
			// Overridden so that the designer default matches the hover class assigned in Reset
			// instead of the base item class.
			get{ return base.ItemCSSClass; }
			set{ base.ItemCSSClass = value; }
		}
		#endregion Overridden properties
	}
}
