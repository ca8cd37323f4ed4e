using System;
using System.ComponentModel;
using System.Reflection;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Describes one property of a style: its type, its name, the style type that shows it and
	/// its slot in the store. Each is created once by <see cref="StaticData.CreateStyleInfoProperty"/>
	/// and then used as the key for reading and writing the value.
	/// </summary>
	public sealed class StyleInfoProperty
	{
		private readonly StaticData staticData;
		private readonly Type propertyType;
		private readonly string propertyName;
		private readonly int index;
		private readonly bool isSubObject;
		private PropertyInfo propertyInfo;
		private bool propertyInfoLoaded;

		internal StyleInfoProperty( StaticData staticData, Type propertyType, string propertyName, int index )
		{
			this.staticData = staticData;
			this.propertyType = propertyType;
			this.propertyName = propertyName;
			this.index = index;
			this.isSubObject = typeof( IStyleInfoSubObject ).IsAssignableFrom( propertyType );
		}

		/// <summary>
		/// The type of the values stored under this property.
		/// </summary>
		public Type PropertyType
		{
			get
			{
				return propertyType;
			}
		}

		/// <summary>
		/// The name the property is registered under; unique within its store.
		/// </summary>
		public string PropertyName
		{
			get
			{
				return propertyName;
			}
		}

		/// <summary>
		/// The style type that declares the property, as named when the static data was created.
		/// </summary>
		public Type ComponentType
		{
			get
			{
				return staticData.ComponentType;
			}
		}

		/// <summary>
		/// The slot of the value in the store.
		/// </summary>
		public int Index
		{
			get
			{
				return index;
			}
		}

		/// <summary>
		/// True when the value is a nested style that belongs to its owner (see <see cref="IStyleInfoSubObject"/>).
		/// </summary>
		public bool IsSubObject
		{
			get
			{
				return isSubObject;
			}
		}

		/// <summary>
		/// False when the style's property carries [Browsable(false)].
		/// </summary>
		public bool IsBrowsable
		{
			get
			{
				PropertyInfo info = GetPropertyInfo();
				if ( info == null )
				{
					return true;
				}
				object[] attributes = info.GetCustomAttributes( typeof( BrowsableAttribute ), true );
				return attributes.Length == 0 || ( (BrowsableAttribute)attributes[0] ).Browsable;
			}
		}

		/// <summary>
		/// False when the style's property is marked [CloneableProperty(false)]: copies then share the value.
		/// </summary>
		public bool IsCloneable
		{
			get
			{
				return CloneablePropertyAttribute.IsCloneableProperty( GetPropertyInfo() );
			}
		}

		/// <summary>
		/// False when the style's property is marked [SerializeProperty(false)].
		/// </summary>
		public bool IsSerializable
		{
			get
			{
				return SerializePropertyAttribute.IsSerializeProperty( GetPropertyInfo() );
			}
		}

		/// <summary>
		/// The property of the style type with the same name, or null when the style shows it under another name.
		/// </summary>
		public PropertyInfo GetPropertyInfo()
		{
			if ( !propertyInfoLoaded )
			{
				Type type = ComponentType;
				while ( type != null && propertyInfo == null )
				{
					propertyInfo = type.GetProperty( propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly );
					type = type.BaseType;
				}
				propertyInfoLoaded = true;
			}
			return propertyInfo;
		}

		public override string ToString()
		{
			return propertyName;
		}
	}
}
