using System;
using System.Web.UI;
using System.ComponentModel;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents a state data for the disabled default state look of the item used by Menu control.
	/// </summary>
	[Serializable()]
	[TypeConverter( typeof( ItemLookStateDataTypeConverter ) )]
	public class DisabledMenuItemLookStateDataDefault: DefaultMenuItemLookStateDataDefault
	{
		#region Methods

		/// <summary>
		/// Resets all static fields
		/// </summary>
		public override void Reset()
		{
			// Keeps the enabled part classes from the default state; only the whole item class
			// marks the item as disabled.
			base.Reset ();
	
			//specific to this class
			ItemCSSClass = MenuItemLookDefaults.ItemCSSClassDisabled;			
		}

		#endregion Methods

		#region Overridden properties

		/// <summary>
		/// Gets or sets css class for the whole item. 
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.ItemCSSClassDisabled )]
		public override string ItemCSSClass
		{ 
			// Overridden so that the designer default matches the disabled class assigned in Reset
			// instead of the base item class.
			get{ return base.ItemCSSClass; }
			set{ base.ItemCSSClass = value; }
		}

		#endregion Overridden properties
	}
}
