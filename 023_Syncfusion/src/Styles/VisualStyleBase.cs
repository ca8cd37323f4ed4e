using System.ComponentModel;

namespace Syncfusion.Styles
{
	/// <summary>
	/// The visual style of a control: colours, fonts and nested element styles that the control's
	/// renderer reads, with the built-in look as its default style.
	/// </summary>
	[TypeConverter( typeof( ExpandableObjectConverter ) )]
	public abstract class VisualStyleBase : StyleInfoSubObjectBase
	{
		protected VisualStyleBase( StyleInfoStore store )
			: base( store )
		{
		}

		protected VisualStyleBase( StyleInfoSubObjectIdentity identity, StyleInfoStore store )
			: base( identity, store )
		{
		}
	}
}
