using System;

namespace Syncfusion.ComponentModel
{
	/// <summary>
	/// Type conversion that knows nullable types: null or DBNull give null for a nullable (or
	/// reference) type, and a value is converted to the nullable's underlying type.
	/// </summary>
	public static class NullableHelper
	{
		public static object ChangeType( object value, Type type, IFormatProvider provider )
		{
			Type underlying = Nullable.GetUnderlyingType( type );
			if ( value == null || value is DBNull )
			{
				if ( underlying != null || !type.IsValueType )
				{
					return null;
				}
				throw new InvalidCastException( "null can't be converted to " + type.Name );
			}
			Type target = underlying ?? type;
			if ( target.IsInstanceOfType( value ) )
			{
				return value;
			}
			if ( target.IsEnum )
			{
				return value is string ? Enum.Parse( target, (string) value ) : Enum.ToObject( target, value );
			}
			return Convert.ChangeType( value, target, provider );
		}
	}
}
