using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Holds the values set on one style, one slot for each property of its <see cref="StaticData"/>.
	/// A slot is either set (even to null) or unset; an unset slot makes the style inherit the value.
	/// </summary>
	[Serializable]
	public abstract class StyleInfoStore : ICloneable, ISerializable, IDisposable
	{
		private object[] values;
		private bool[] isSet;

		protected StyleInfoStore()
		{
		}

		/// <summary>
		/// Reads back the values written by <see cref="GetObjectData"/>, by property name; unknown names are skipped.
		/// </summary>
		protected StyleInfoStore( SerializationInfo info, StreamingContext context )
		{
			foreach ( SerializationEntry entry in info )
			{
				StyleInfoProperty sip = FindStyleInfoProperty( entry.Name );
				if ( sip != null )
				{
					SetValue( sip, entry.Value );
				}
			}
		}

		/// <summary>
		/// The property table of the store type.
		/// </summary>
		protected abstract StaticData StaticDataStore { get; }

		/// <summary>
		/// The property table of the store type, for the styles and converters that use the store.
		/// </summary>
		public StaticData StaticData
		{
			get
			{
				return StaticDataStore;
			}
		}

		public ICollection StyleInfoProperties
		{
			get
			{
				return StaticDataStore.StyleInfoProperties;
			}
		}

		public string[] PropertyGridSortOrder
		{
			get
			{
				return StaticDataStore.PropertyGridSortOrder;
			}
		}

		public StyleInfoProperty FindStyleInfoProperty( string propertyName )
		{
			return StaticDataStore.FindStyleInfoProperty( propertyName );
		}

		private void EnsureSlots()
		{
			int count = StaticDataStore.PropertyList.Count;
			if ( values == null )
			{
				values = new object[count];
				isSet = new bool[count];
			}
			else if ( values.Length < count )
			{
				Array.Resize( ref values, count );
				Array.Resize( ref isSet, count );
			}
		}

		/// <summary>
		/// True when the value is set in this store.
		/// </summary>
		public bool HasValue( StyleInfoProperty sip )
		{
			return isSet != null && sip.Index < isSet.Length && isSet[sip.Index];
		}

		/// <summary>
		/// The value set in this store, or null when unset.
		/// </summary>
		public object GetValue( StyleInfoProperty sip )
		{
			return HasValue( sip ) ? values[sip.Index] : null;
		}

		public void SetValue( StyleInfoProperty sip, object value )
		{
			EnsureSlots();
			values[sip.Index] = value;
			isSet[sip.Index] = true;
		}

		/// <summary>
		/// Unsets the value, so that the style inherits it again.
		/// </summary>
		public void ResetValue( StyleInfoProperty sip )
		{
			if ( HasValue( sip ) )
			{
				values[sip.Index] = null;
				isSet[sip.Index] = false;
			}
		}

		/// <summary>
		/// True when no value is set.
		/// </summary>
		public bool IsEmpty
		{
			get
			{
				if ( isSet != null )
				{
					foreach ( bool set in isSet )
					{
						if ( set )
						{
							return false;
						}
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Unsets every value.
		/// </summary>
		public void Clear()
		{
			values = null;
			isSet = null;
		}

		/// <summary>
		/// Copies the set values into the other store; values of cloneable properties are cloned,
		/// unset values stay unset there.
		/// </summary>
		public void CopyTo( StyleInfoStore target )
		{
			if ( isSet == null )
			{
				return;
			}
			foreach ( StyleInfoProperty sip in StaticDataStore.PropertyList )
			{
				if ( HasValue( sip ) )
				{
					object value = values[sip.Index];
					if ( value is ICloneable && !( value is IStyleInfoSubObject ) && sip.IsCloneable )
					{
						value = ( (ICloneable)value ).Clone();
					}
					target.SetValue( sip, value );
				}
			}
		}

		/// <summary>
		/// A store of the same type holding copies of the set values.
		/// </summary>
		public virtual object Clone()
		{
			StyleInfoStore copy = (StyleInfoStore)Activator.CreateInstance( GetType(), true );
			CopyTo( copy );
			return copy;
		}

		public virtual void GetObjectData( SerializationInfo info, StreamingContext context )
		{
			if ( isSet == null )
			{
				return;
			}
			foreach ( StyleInfoProperty sip in StaticDataStore.PropertyList )
			{
				object value = values[sip.Index];
				if ( HasValue( sip ) && sip.IsSerializable && ( value == null || value.GetType().IsSerializable ) )
				{
					info.AddValue( sip.PropertyName, value, sip.PropertyType );
				}
			}
		}

		/// <summary>
		/// Disposes the nested styles held in the store and unsets every value.
		/// </summary>
		public virtual void Dispose()
		{
			if ( values != null )
			{
				foreach ( object value in values )
				{
					if ( value is IStyleInfoSubObject && value is IDisposable )
					{
						( (IDisposable)value ).Dispose();
					}
				}
			}
			Clear();
		}
	}
}
