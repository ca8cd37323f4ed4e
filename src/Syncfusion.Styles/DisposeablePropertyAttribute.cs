/*
 * Marks a property with a yes/no flag for whether it should be disposed, and lets reflection code
 * read that flag back. IsDisposableProperty starts from Default and replaces it only when the
 * property carries the attribute, so unmarked properties and a null PropertyInfo count as
 * disposable. Equality and hash code depend only on the flag, and the misspelled static lookup
 * simply forwards to the newer one.
 */
using System;
using System.Reflection;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Summary description for DisposeableProperty.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DisposeablePropertyAttribute : Attribute
	{
		private bool disposeableProperty;

		public static readonly DisposeablePropertyAttribute Yes = new DisposeablePropertyAttribute( true );
		public static readonly DisposeablePropertyAttribute No = new DisposeablePropertyAttribute( false );
		/// <summary>
		/// Because Default is Yes, an instance constructed with true reports IsDefaultAttribute as
		/// true.
		/// </summary>
		public static readonly DisposeablePropertyAttribute Default = Yes;

		public DisposeablePropertyAttribute( bool disposeableProperty )
		{
			this.disposeableProperty = disposeableProperty;
		}

		public override bool IsDefaultAttribute()
		{
			return Equals( Default );
		}

		public override int GetHashCode()
		{
			return disposeableProperty.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if ( obj == this )		// if objects are the same instance...
			{
				return true;			// equal
			}

			DisposeablePropertyAttribute compareTo = obj as DisposeablePropertyAttribute;
			return compareTo != null && compareTo.DisposeableProperty == disposeableProperty;
		}

		public bool DisposeableProperty
		{
			get
			{
				return disposeableProperty;
			}
		}

		[Obsolete( "IsDisposeableProperty is deprecated, please use IsDisposableProperty instead." )]
		public static bool IsDisposeableProperty( PropertyInfo info )
		{
			// Forwards unchanged, so both names always give the same answer.
			return IsDisposableProperty( info );
		}

		public static bool IsDisposableProperty( PropertyInfo info )
		{
			DisposeablePropertyAttribute attr = Default;
			if( info != null && info.IsDefined( typeof( DisposeablePropertyAttribute ), true ) )
			{
				// Safe to take the first entry since IsDefined succeeded with the same type and
				// inherit setting.
				attr = (DisposeablePropertyAttribute)info.GetCustomAttributes( typeof(DisposeablePropertyAttribute), true )[0];
			}
			return attr.DisposeableProperty;
		}
	}
}
