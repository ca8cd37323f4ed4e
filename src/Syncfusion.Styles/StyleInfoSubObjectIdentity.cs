using System.Collections.Generic;

namespace Syncfusion.Styles
{
	/// <summary>
	/// Ties a style to where it lives. For a nested style, the owner and the owner's property:
	/// its base styles are the same property on the owner's base styles and default style. A
	/// control's top-level style uses a subclass made with no owner, which names its base styles
	/// itself and repaints the control when the style changes.
	/// </summary>
	public class StyleInfoSubObjectIdentity
	{
		private readonly StyleInfoBase owner;
		private readonly StyleInfoProperty sip;

		public StyleInfoSubObjectIdentity( StyleInfoBase owner, StyleInfoProperty sip )
		{
			this.owner = owner;
			this.sip = sip;
		}

		/// <summary>
		/// The style whose property holds the nested style; null for a top-level style.
		/// </summary>
		public StyleInfoBase Owner
		{
			get
			{
				return owner;
			}
		}

		/// <summary>
		/// The owner's property that holds the nested style.
		/// </summary>
		public StyleInfoProperty Sip
		{
			get
			{
				return sip;
			}
		}

		/// <summary>
		/// The styles that unset values of the style are inherited from, nearest first; null for none.
		/// </summary>
		public virtual IStyleInfo[] GetBaseStyles( IStyleInfo thisStyleInfo )
		{
			if ( owner == null || sip == null )
			{
				return null;
			}

			List<IStyleInfo> baseStyles = new List<IStyleInfo>();
			StyleInfoSubObjectIdentity ownerIdentity = owner.Identity;
			IStyleInfo[] ownerBaseStyles = ownerIdentity != null ? ownerIdentity.GetBaseStyles( owner ) : null;
			if ( ownerBaseStyles != null )
			{
				foreach ( IStyleInfo ownerBase in ownerBaseStyles )
				{
					AddNested( baseStyles, ownerBase as StyleInfoBase, thisStyleInfo );
				}
			}
			StyleInfoBase ownerDefault = owner.DefaultStyleOf();
			if ( ownerDefault != owner )
			{
				AddNested( baseStyles, ownerDefault, thisStyleInfo );
			}
			return baseStyles.Count > 0 ? baseStyles.ToArray() : null;
		}

		private void AddNested( List<IStyleInfo> baseStyles, StyleInfoBase ownerBase, IStyleInfo thisStyleInfo )
		{
			if ( ownerBase == null || !ownerBase.HasValue( sip ) )
			{
				return;
			}
			IStyleInfo nested = ownerBase.GetValue( sip ) as IStyleInfo;
			if ( nested != null && nested != thisStyleInfo )
			{
				baseStyles.Add( nested );
			}
		}

		/// <summary>
		/// Called after a value of the style changed (sip is null when several did). The style
		/// itself passes the change on to its owner.
		/// </summary>
		public virtual void OnStyleChanged( StyleInfoBase style, StyleInfoProperty sip )
		{
		}
	}
}
