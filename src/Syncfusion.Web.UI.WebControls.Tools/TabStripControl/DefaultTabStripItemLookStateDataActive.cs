/*
 * Gives the active state its own CSS class: Reset restores "tabItemActive", and the property
 * redeclaration exists only to carry a matching DefaultValue.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	using System;
	using System.ComponentModel;
	using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

	/// <summary>
	/// Active state data of the default TabStrip item look.
	/// </summary>
	[TypeConverter( typeof(ItemLookStateDataTypeConverter) )]
	[Serializable]
	public class DefaultTabStripItemLookStateDataActive : DefaultTabStripItemLookStateDataDefault
	{
		public override void Reset()
		{
			base.Reset ();
			// Set after base.Reset so nothing the base assigns overwrites it; keep it equal to the
			// DefaultValue below.
			ItemCSSClass = "tabItemActive";
		}

		[DefaultValue("tabItemActive")]
		public override string ItemCSSClass
		{
			get { return base.ItemCSSClass; }
			set { base.ItemCSSClass = value; }
		}
	}
}
