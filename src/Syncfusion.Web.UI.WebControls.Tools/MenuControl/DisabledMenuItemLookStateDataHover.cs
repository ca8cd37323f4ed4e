using System;
using System.Web.UI;
using System.ComponentModel;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents a state data for the disabled hover state look of the item used by Menu control.
	/// </summary>
	[Serializable()]
	[TypeConverter( typeof( ItemLookStateDataTypeConverter ) )]
	public class DisabledMenuItemLookStateDataHover: DisabledMenuItemLookStateDataDefault
	{
		#region Methods

		/// <summary>
		/// Resets all fields.
		/// </summary>
		public override void Reset()
		{
			// The chain runs Default, then Disabled, then this class, so the disabled hover class
			// is written last and wins.
			base.Reset();

			//specific to this class
			ItemCSSClass = MenuItemLookDefaults.ItemCSSClassDisabled_Hover;
		}

		#endregion Methods

		#region Overridden properties

		/// <summary>
		/// Gets or sets css class for the whole item. 
		/// </summary>
		[DefaultValue (MenuItemLookDefaults.ItemCSSClassDisabled_Hover )]
		public override string ItemCSSClass
		{ 
			// Overridden so that the designer default matches the disabled hover class assigned in
			// Reset instead of the base item class.
			get{ return base.ItemCSSClass; }
			set{ base.ItemCSSClass = value; }
		}

		#endregion Overridden properties
	}
}
