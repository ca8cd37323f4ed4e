#region Imports

using System;
using System.ComponentModel;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.TabStripControl
{
	#region DisabledTabStripItemLookStateDataDefault

	/// <summary>
	/// Defines <see cref="DisabledTabStripItemLookStateDataDefault"/> properties.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ItemLookStateDataTypeConverter))]
	public class DisabledTabStripItemLookStateDataDefault : 
		DefaultTabStripItemLookStateDataDefault
	{
		#region GroupStateData methods

		/// <summary>
		/// Resets the state of properties to the initial values.
		/// </summary>
		public override void Reset()
		{
			// The base reset runs first so every inherited property returns to its default before
			// this state's class name is applied over it.
			base.Reset();
			// Must match the DefaultValue attribute on ItemCSSClass, or the designer will treat
			// the reset value as changed and persist it.
			ItemCSSClass = "tabItemDisabled";
		}

		#endregion

		#region DefaultTabStripItemLookStateData properties

		/// <summary>
		/// Gets or sets CSS class, that is applies for item in this state.
		/// </summary>
		/// <value>
		/// CSC class for item. Default value is <b>tabItemDisabled</b>.
		/// </value>
		[DefaultValue("tabItemDisabled")]
		public override string ItemCSSClass
		{
			// Overridden only to attach a different DefaultValue; the value is still stored in the
			// base class.
			get{return base.ItemCSSClass;}
			set{base.ItemCSSClass = value;}
		}
		#endregion

	}
	#endregion
}
