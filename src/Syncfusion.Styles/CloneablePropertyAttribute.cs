/*
 * Marks a property with a yes/no flag for whether it takes part in cloning, and lets reflection
 * code read that flag back. IsCloneableProperty starts from Default and replaces it only when the
 * property carries the attribute, so unmarked properties and a null PropertyInfo both count as
 * cloneable. Equality and hash code depend only on the flag.
 */
using System;
using System.Reflection;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Summary description for CloneableProperty.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class CloneablePropertyAttribute : Attribute
	{
		private bool cloneableProperty;

		public static readonly CloneablePropertyAttribute Yes = new CloneablePropertyAttribute( true );
		public static readonly CloneablePropertyAttribute No = new CloneablePropertyAttribute( false );
		/// <summary>
		/// Default is the same instance as Yes, so IsDefaultAttribute is true for any instance
		/// built with true.
		/// </summary>
		public static readonly CloneablePropertyAttribute Default = Yes;

		public CloneablePropertyAttribute( bool cloneableProperty )
		{
			this.cloneableProperty = cloneableProperty;
		}

		public override bool IsDefaultAttribute()
		{
			return Equals( Default );
		}

		public override int GetHashCode()
		{
			return cloneableProperty.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if ( obj == this )		// if objects are the same instance...
			{
				return true;			// equal
			}

			CloneablePropertyAttribute compareTo = obj as CloneablePropertyAttribute;
			return compareTo != null && compareTo.CloneableProperty == cloneableProperty;
		}

		public bool CloneableProperty
		{
			get
			{
				return cloneableProperty;
			}
		}

		public static bool IsCloneableProperty( PropertyInfo info )
		{
			CloneablePropertyAttribute attr = Default;
			if( info != null && info.IsDefined( typeof( CloneablePropertyAttribute ), true ) )
			{
				// Index 0 is present because IsDefined just confirmed a match, including one
				// declared on an overridden base property.
				attr = (CloneablePropertyAttribute)info.GetCustomAttributes( typeof(CloneablePropertyAttribute), true )[0];
			}
			return attr.CloneableProperty;
		}
	}
}
