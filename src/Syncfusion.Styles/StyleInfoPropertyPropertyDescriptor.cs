/*
 * Exposes one registered style property to a property grid by forwarding each read, write and
 * reset to the StyleInfoBase passed as the component, so inheritance and change notifications
 * still apply. The caller supplies the component type; it is not taken from the property.
 */
using System;
using System.ComponentModel;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Shows a style property declared by another type than the style's own in a property grid:
	/// reads and writes the value through the style's store.
	/// </summary>
	public class StyleInfoPropertyPropertyDescriptor : PropertyDescriptor
	{
		private readonly StyleInfoProperty sip;
		private readonly Type componentType;

		public StyleInfoPropertyPropertyDescriptor( StyleInfoProperty sip, Type componentType, Attribute[] attributes )
			: base( sip.PropertyName, attributes )
		{
			this.sip = sip;
			this.componentType = componentType;
		}

		public override Type ComponentType
		{
			get
			{
				return componentType;
			}
		}

		public override bool IsReadOnly
		{
			get
			{
				return false;
			}
		}

		public override Type PropertyType
		{
			get
			{
				return sip.PropertyType;
			}
		}

		/// <summary>
		/// Reset is offered only for a value set on the style itself; an inherited value, or a
		/// nested style with nothing set, counts as unset.
		/// </summary>
		public override bool CanResetValue( object component )
		{
			return ( (StyleInfoBase)component ).HasValue( sip );
		}

		public override object GetValue( object component )
		{
			// Yields the inherited or default value when unset, and creates a nested style on
			// first read.
			return ( (StyleInfoBase)component ).GetValue( sip );
		}

		public override void ResetValue( object component )
		{
			( (StyleInfoBase)component ).ResetValue( sip );
		}

		public override void SetValue( object component, object value )
		{
			( (StyleInfoBase)component ).SetValue( sip, value );
		}

		/// <summary>
		/// Same test as CanResetValue, so only values set on the style itself are serialized.
		/// </summary>
		public override bool ShouldSerializeValue( object component )
		{
			return ( (StyleInfoBase)component ).HasValue( sip );
		}
	}
}
