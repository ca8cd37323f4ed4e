using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Syncfusion.Styles
{
	public delegate void StyleChangedEventHandler( object sender, StyleChangedEventArgs e );

	/// <summary>
	/// A style: typed properties over a <see cref="StyleInfoStore"/>. A value not set on the style
	/// is inherited: first from the base styles its identity names, then from its default style.
	/// Setting or resetting a value notifies the identity (which repaints the control that owns the
	/// style) and, for a nested style, its owner.
	/// </summary>
	[TypeConverter( typeof( StyleInfoBaseConverter ) )]
	public abstract class StyleInfoBase : IStyleInfo, ICloneable, IDisposable
	{
		private StyleInfoStore store;
		private StyleInfoSubObjectIdentity identity;
		private int updateCount;
		private bool changedWhileUpdating;

		protected StyleInfoBase( StyleInfoStore store )
			: this( null, store )
		{
		}

		protected StyleInfoBase( StyleInfoSubObjectIdentity identity, StyleInfoStore store )
		{
			this.identity = identity;
			this.store = store;
		}

		/// <summary>
		/// Raised after a value of this style was set or reset.
		/// </summary>
		public event StyleChangedEventHandler Changed;

		/// <summary>
		/// The values set on this style.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public StyleInfoStore Store
		{
			get
			{
				return store;
			}
		}

		/// <summary>
		/// Names the base styles and receives the change notifications; null for a free-standing style.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public StyleInfoSubObjectIdentity Identity
		{
			get
			{
				return identity;
			}
			set
			{
				identity = value;
			}
		}

		/// <summary>
		/// True when no value is set on this style itself.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool IsEmpty
		{
			get
			{
				foreach ( StyleInfoProperty sip in store.StaticData.PropertyList )
				{
					if ( HasValue( sip ) )
					{
						return false;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// True when a value is set on this style itself.
		/// </summary>
		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsChanged
		{
			get
			{
				return !IsEmpty;
			}
		}

		/// <summary>
		/// True when the value is set on this style itself, not inherited. A nested style counts
		/// when a value is set on it.
		/// </summary>
		public bool HasValue( StyleInfoProperty sip )
		{
			if ( !store.HasValue( sip ) )
			{
				return false;
			}
			IStyleInfo nested = sip.IsSubObject ? store.GetValue( sip ) as IStyleInfo : null;
			return nested == null || !nested.IsEmpty;
		}

		/// <summary>
		/// The value of this style: its own, else the first base style's that resolves it, else its
		/// default style's. A nested style is created on first read, so that its values can be set
		/// through the owner's property.
		/// </summary>
		public object GetValue( StyleInfoProperty sip )
		{
			if ( sip.IsSubObject )
			{
				return GetSubObject( sip );
			}

			object value;
			if ( TryGetInheritedValue( sip, out value ) )
			{
				return value;
			}

			StyleInfoBase defaultStyle = GetDefaultStyle();
			if ( defaultStyle != null && defaultStyle != this )
			{
				return defaultStyle.GetValue( sip );
			}

			// Neither set nor inherited anywhere: the empty value of the type.
			return sip.PropertyType.IsValueType ? Activator.CreateInstance( sip.PropertyType ) : null;
		}

		/// <summary>
		/// Looks for the value on this style and, in turn, on its base styles and theirs.
		/// </summary>
		internal bool TryGetInheritedValue( StyleInfoProperty sip, out object value )
		{
			if ( store.HasValue( sip ) )
			{
				value = store.GetValue( sip );
				return true;
			}

			IStyleInfo[] baseStyles = identity != null ? identity.GetBaseStyles( this ) : null;
			if ( baseStyles != null )
			{
				foreach ( IStyleInfo baseStyle in baseStyles )
				{
					if ( baseStyle == null || baseStyle == this )
					{
						continue;
					}
					StyleInfoBase styleBase = baseStyle as StyleInfoBase;
					if ( styleBase != null )
					{
						if ( styleBase.TryGetInheritedValue( sip, out value ) )
						{
							return true;
						}
					}
					else if ( baseStyle.HasValue( sip ) )
					{
						value = baseStyle.GetValue( sip );
						return true;
					}
				}
			}

			value = null;
			return false;
		}

		private object GetSubObject( StyleInfoProperty sip )
		{
			object value = store.GetValue( sip );
			IStyleInfoSubObject subObject = value as IStyleInfoSubObject;
			if ( subObject != null && ( subObject.Identity == null || subObject.Identity.Owner != this ) )
			{
				// Held over from a copied store: the nested style is copied over to this owner.
				value = subObject.MakeCopy( this, sip );
				store.SetValue( sip, value );
			}
			else if ( value == null )
			{
				value = CreateSubObject( sip );
				if ( value != null )
				{
					store.SetValue( sip, value );
				}
			}
			return value;
		}

		private object CreateSubObject( StyleInfoProperty sip )
		{
			if ( sip.PropertyType.IsAbstract )
			{
				return null;
			}
			StyleInfoSubObjectIdentity subIdentity = CreateSubObjectIdentity( sip );
			ConstructorInfo ctor = sip.PropertyType.GetConstructor( new Type[] { subIdentity.GetType() } );
			if ( ctor != null )
			{
				return ctor.Invoke( new object[] { subIdentity } );
			}
			StyleInfoBase subObject = Activator.CreateInstance( sip.PropertyType, true ) as StyleInfoBase;
			if ( subObject != null )
			{
				subObject.Identity = subIdentity;
			}
			return subObject;
		}

		/// <summary>
		/// Sets the value on this style and notifies. A nested style that belongs elsewhere is
		/// copied, so the owner gets its own.
		/// </summary>
		public void SetValue( StyleInfoProperty sip, object value )
		{
			IStyleInfoSubObject subObject = value as IStyleInfoSubObject;
			if ( subObject != null && ( subObject.Identity == null || subObject.Identity.Owner != this ) )
			{
				value = subObject.MakeCopy( this, sip );
			}
			store.SetValue( sip, value );
			OnStyleChanged( sip );
		}

		/// <summary>
		/// Unsets the value, so that it is inherited again, and notifies.
		/// </summary>
		public void ResetValue( StyleInfoProperty sip )
		{
			if ( store.HasValue( sip ) )
			{
				store.ResetValue( sip );
				OnStyleChanged( sip );
			}
		}

		/// <summary>
		/// Unsets every value of this style and notifies once.
		/// </summary>
		public virtual void Reset()
		{
			if ( !store.IsEmpty )
			{
				store.Clear();
				OnStyleChanged( null );
			}
		}

		/// <summary>
		/// Holds back change notifications until the matching <see cref="EndUpdate"/>.
		/// </summary>
		public void BeginUpdate()
		{
			updateCount++;
		}

		/// <summary>
		/// Ends an update; when the last one ends after changes, notifies once.
		/// </summary>
		public void EndUpdate()
		{
			if ( updateCount > 0 && --updateCount == 0 && changedWhileUpdating )
			{
				changedWhileUpdating = false;
				OnStyleChanged( null );
			}
		}

		/// <summary>
		/// The style whose values are used when neither this style nor its base styles set them.
		/// </summary>
		protected virtual StyleInfoBase GetDefaultStyle()
		{
			return null;
		}

		internal StyleInfoBase DefaultStyleOf()
		{
			return GetDefaultStyle();
		}

		/// <summary>
		/// The identity that ties a nested style to this owner and property.
		/// </summary>
		public virtual StyleInfoSubObjectIdentity CreateSubObjectIdentity( StyleInfoProperty sip )
		{
			return new StyleInfoSubObjectIdentity( this, sip );
		}

		/// <summary>
		/// Tells the identity, the listeners and, for a nested style, the owner that a value
		/// changed (sip is null when several did).
		/// </summary>
		protected virtual void OnStyleChanged( StyleInfoProperty sip )
		{
			if ( updateCount > 0 )
			{
				changedWhileUpdating = true;
				return;
			}
			if ( identity != null )
			{
				identity.OnStyleChanged( this, sip );
			}
			if ( Changed != null )
			{
				Changed( this, new StyleChangedEventArgs( sip ) );
			}
			if ( identity != null && identity.Owner != null && identity.Owner != this )
			{
				identity.Owner.OnStyleChanged( identity.Sip );
			}
		}

		/// <summary>
		/// Sets every value that is set on the other style onto this one, then notifies once.
		/// </summary>
		public virtual void CopyFrom( StyleInfoBase style )
		{
			BeginUpdate();
			foreach ( StyleInfoProperty sip in style.Store.StaticData.PropertyList )
			{
				if ( style.Store.HasValue( sip ) && Store.StaticData == style.Store.StaticData )
				{
					SetValue( sip, style.Store.GetValue( sip ) );
				}
			}
			EndUpdate();
		}

		/// <summary>
		/// A free-standing style of the same type with a copy of the values set on this one.
		/// </summary>
		public virtual object Clone()
		{
			StyleInfoBase copy = (StyleInfoBase)MemberwiseClone();
			copy.store = (StyleInfoStore)store.Clone();
			copy.identity = null;
			copy.Changed = null;
			copy.updateCount = 0;
			copy.changedWhileUpdating = false;
			return copy;
		}

		public void Dispose()
		{
			Dispose( true );
		}

		/// <summary>
		/// Disposes the nested styles held in the store (when disposing is true).
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if ( disposing )
			{
				store.Dispose();
			}
		}
	}
}
