using System;
using System.Collections;
using System.Collections.Generic;

namespace Syncfusion.Styles
{
	/// <summary>
	/// The property table shared by all stores of one type: each store class keeps one instance
	/// in a static field and registers its properties on it with <see cref="CreateStyleInfoProperty"/>.
	/// </summary>
	public class StaticData
	{
		private readonly Type storeType;
		private readonly Type componentType;
		private readonly bool deep;
		private readonly List<StyleInfoProperty> properties = new List<StyleInfoProperty>();
		private readonly Dictionary<string, StyleInfoProperty> byName = new Dictionary<string, StyleInfoProperty>();
		private string[] propertyGridSortOrder;

		/// <param name="storeType">The store class that holds the values.</param>
		/// <param name="componentType">The style class that shows the values as properties.</param>
		/// <param name="deep">True when copies of a store also copy nested styles.</param>
		public StaticData( Type storeType, Type componentType, bool deep )
		{
			this.storeType = storeType;
			this.componentType = componentType;
			this.deep = deep;
		}

		public Type StoreType
		{
			get
			{
				return storeType;
			}
		}

		public Type ComponentType
		{
			get
			{
				return componentType;
			}
		}

		public bool Deep
		{
			get
			{
				return deep;
			}
		}

		/// <summary>
		/// Registers a property and answers its key. Names must be distinct within one table.
		/// </summary>
		public StyleInfoProperty CreateStyleInfoProperty( Type type, string propertyName )
		{
			if ( byName.ContainsKey( propertyName ) )
			{
				throw new ArgumentException( "A style property named " + propertyName + " is already registered for " + storeType.Name + ".", "propertyName" );
			}
			StyleInfoProperty sip = new StyleInfoProperty( this, type, propertyName, properties.Count );
			properties.Add( sip );
			byName.Add( propertyName, sip );
			propertyGridSortOrder = null;
			return sip;
		}

		/// <summary>
		/// The registered properties, in the order of registration.
		/// </summary>
		public ICollection StyleInfoProperties
		{
			get
			{
				return properties.AsReadOnly();
			}
		}

		internal IList<StyleInfoProperty> PropertyList
		{
			get
			{
				return properties;
			}
		}

		public StyleInfoProperty FindStyleInfoProperty( string propertyName )
		{
			StyleInfoProperty sip;
			byName.TryGetValue( propertyName, out sip );
			return sip;
		}

		/// <summary>
		/// The property names in order of registration, for a property grid.
		/// </summary>
		public string[] PropertyGridSortOrder
		{
			get
			{
				if ( propertyGridSortOrder == null )
				{
					propertyGridSortOrder = new string[properties.Count];
					for ( int i = 0; i < properties.Count; i++ )
					{
						propertyGridSortOrder[i] = properties[i].PropertyName;
					}
				}
				return propertyGridSortOrder;
			}
		}
	}
}
