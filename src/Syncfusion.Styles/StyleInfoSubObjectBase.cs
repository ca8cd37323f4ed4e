using System;
using System.ComponentModel;

namespace Syncfusion.Styles
{
	/// <summary>
	/// A style that can be nested in the property of another style. It inherits its unset values
	/// from the same property of the owner's base styles and default style, and its changes are
	/// passed on to the owner.
	/// </summary>
	public abstract class StyleInfoSubObjectBase : StyleInfoBase, IStyleInfoSubObject
	{
		protected StyleInfoSubObjectBase( StyleInfoStore store )
			: base( store )
		{
		}

		protected StyleInfoSubObjectBase( StyleInfoSubObjectIdentity identity, StyleInfoStore store )
			: base( identity, store )
		{
		}

		/// <summary>
		/// The style that holds this one, or null.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public StyleInfoBase Owner
		{
			get
			{
				return Identity != null ? Identity.Owner : null;
			}
		}

		/// <summary>
		/// A copy with its own store that belongs to the new owner under the given property.
		/// </summary>
		public virtual IStyleInfoSubObject MakeCopy( StyleInfoBase newOwner, StyleInfoProperty sip )
		{
			StyleInfoSubObjectBase copy = (StyleInfoSubObjectBase)Clone();
			copy.Identity = newOwner != null ? newOwner.CreateSubObjectIdentity( sip ) : null;
			return copy;
		}
	}
}
