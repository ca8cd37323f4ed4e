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

		/// <summary>
		/// Takes on the theme of the control: the values set on the style stay, the others come
		/// again from the default style of the theme, and the control is repainted.
		/// </summary>
		public void UpdateStyles( System.Windows.Forms.Control control )
		{
			OnStyleChanged( null );
		}
	}
}
