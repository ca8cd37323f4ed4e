/*
 * Points the expandable-object converter base at CommonItemLookStateData as the type it works on.
 */
namespace Syncfusion.Web.UI.WebControls.Tools.Common.Designers
{
using System;

internal class ItemLookStateDataTypeConverter : ExpandableObjectConverterBase
{
	#region Object helpers 
	
	protected override Type Type 
	{ 
		get{ return typeof(CommonItemLookStateData); }
	}
	
	#endregion Object helpers 
}
}
