/*
 * Gives the hover state its own CSS class: Reset restores "tabItemHover", and the property
 * redeclaration exists only to carry a matching DefaultValue.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	using System;
	using System.ComponentModel;

	using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

	/// <summary>
	/// Hover state data of the default TabStrip item look.
	/// </summary>
	[TypeConverter( typeof(ItemLookStateDataTypeConverter) )]
	[Serializable]
	public class DefaultTabStripItemLookStateDataHover : DefaultTabStripItemLookStateDataDefault
	{
		public override void Reset()
		{
			base.Reset ();
			// Set after base.Reset so nothing the base assigns overwrites it; keep it equal to the
			// DefaultValue below.
			ItemCSSClass = "tabItemHover";
		}

		[DefaultValue("tabItemHover")]
		public override string ItemCSSClass
		{
			get { return base.ItemCSSClass; }
			set { base.ItemCSSClass = value; }
		}
	}

}
