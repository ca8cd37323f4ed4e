/*
 * Marks a property with a yes/no flag for whether it should be serialized, and lets reflection
 * code read that flag back. IsSerializeProperty starts from Default and replaces it only when the
 * property carries the attribute, so unmarked properties and a null PropertyInfo are treated as
 * serializable. Equality and hash code depend only on the flag.
 */
using System;
using System.Reflection;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Summary description for SerializeProperty.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class SerializePropertyAttribute : Attribute
	{
		private bool serializeProperty;

		public static readonly SerializePropertyAttribute Yes = new SerializePropertyAttribute( true );
		public static readonly SerializePropertyAttribute No = new SerializePropertyAttribute( false );
		/// <summary>
		/// Default aliases Yes, so properties are serialized unless marked No.
		/// </summary>
		public static readonly SerializePropertyAttribute Default = Yes;

		public SerializePropertyAttribute( bool serializeProperty )
		{
			this.serializeProperty = serializeProperty;
		}

		public override bool IsDefaultAttribute()
		{
			return Equals( Default );
		}

		public override int GetHashCode()
		{
			return serializeProperty.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if ( obj == this )		// if objects are the same instance...
			{
				return true;			// equal
			}

			SerializePropertyAttribute compareTo = obj as SerializePropertyAttribute;
			return compareTo != null && compareTo.SerializeProperty == serializeProperty;
		}

		public bool SerializeProperty
		{
			get
			{
				return serializeProperty;
			}
		}

		public static bool IsSerializeProperty( PropertyInfo info )
		{
			SerializePropertyAttribute attr = Default;
			if( info != null && info.IsDefined( typeof( SerializePropertyAttribute ), true ) )
			{
				// The first match is read after IsDefined confirmed one exists with the same
				// inherit flag.
				attr = (SerializePropertyAttribute)info.GetCustomAttributes( typeof(SerializePropertyAttribute), true )[0];
			}
			return attr.SerializeProperty;
		}
	}
}
