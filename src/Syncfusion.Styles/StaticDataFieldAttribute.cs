/*
 * Class-level attribute carrying a field name, with equality and hashing based on that name alone.
 * Default holds "staticDataStore", and IsDefaultAttribute is true when an instance's name matches
 * it.
 */
using System;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Inherited is false, so a derived class does not receive its base class's attribute.
	/// </summary>
	[AttributeUsage( AttributeTargets.Class, AllowMultiple=false, Inherited=false )]
	public sealed class StaticDataFieldAttribute : Attribute
	{
		public static readonly StaticDataFieldAttribute Default = new StaticDataFieldAttribute("staticDataStore");

		private string fieldName;

		public StaticDataFieldAttribute( string fieldName )
		{
			this.fieldName = fieldName;
		}

		public override bool IsDefaultAttribute()
		{
			return Equals( Default );
		}

		public override int GetHashCode()
		{
			return fieldName.GetHashCode();
		}

		public override bool Equals( object obj )
		{
			if ( obj == this )
			{
				return true;
			}

			StaticDataFieldAttribute sdfa = obj as StaticDataFieldAttribute;
			return ( sdfa != null ) && ( sdfa.fieldName == fieldName );
		}

		public string FieldName
		{
			get
			{
				return fieldName;
			}
		}
	}
};
