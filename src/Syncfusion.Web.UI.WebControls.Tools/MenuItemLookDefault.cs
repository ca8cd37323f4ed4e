using System;
using System.Web.UI;
using System.ComponentModel;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using CategoryExAttribute = Syncfusion.Web.UI.WebControls.Shared.Common.Designers.CategoryExAttribute;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// The MenuItemLook class stores the representation of the item state of the control (how it will be drawn: text, image, CSS classes for item parts, etc.)
	/// </summary>
	[Serializable()]
	public class MenuItemLookDefault : MenuItemLookBase
	{
		#region MenuItemLook properties in Property Browser

		/// <summary>
		/// Item look default state data. Visual properties of this object are applied to item in it's default state.
		/// </summary>
		[DefaultValue( typeof( MenuControl.DefaultMenuItemLookStateDataDefault ), "(Expand to edit CSS set properties)" )]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[Browsable( true )]
		[Bindable( true )]
		[Description( "Item look default state data. Visual properties of this object are applied to item in it's default state." )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.Appearance)]
		public new MenuControl.DefaultMenuItemLookStateDataDefault StateDataDefault
		{
			// The cast yields null rather than throwing when the base holds a state data of
			// another type, so callers must handle a null result.
			get{	return base.StateDataDefault as MenuControl.DefaultMenuItemLookStateDataDefault;}
			set{	base.StateDataDefault = value; }
		}
		/// <summary>
		/// Item look hover state data. Visual properties of this object are applied to item in it's hover state.
		/// </summary>
		[Browsable( true )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.Appearance)]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[Bindable( true )]
		[DefaultValue( typeof( MenuControl.DefaultMenuItemLookStateDataHover ), "(Expand to edit CSS set properties)" )]
		[Description( "Item look hover state data. Visual properties of this object are applied to item in it's hover state." )]
		public new MenuControl.DefaultMenuItemLookStateDataHover StateDataHover
		{
			// Returns null if the stored hover data is not a DefaultMenuItemLookStateDataHover,
			// for example one assigned through the base property.
			get{	return	base.StateDataHover as MenuControl.DefaultMenuItemLookStateDataHover;}
			set{	base.StateDataHover = value; }
		}
		/// <summary>
		/// Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.
		/// </summary>
		[Bindable( true )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.Appearance)]
		[PersistenceMode( PersistenceMode.InnerProperty )]
		[DefaultValue( typeof( MenuControl.DefaultMenuItemLookStateDataExpanded ), "(Expand to edit CSS set properties)" )]
		[Browsable( true )]
		[Description( "Item look expanded state data. Visual properties of this object are applied to item in it's expanded state." )]
		public new MenuControl.DefaultMenuItemLookStateDataExpanded StateDataExpanded
		{
			// As with the other typed getters, a mismatched type in the base slot reads as null
			// instead of failing.
			get{	return	base.StateDataExpanded as MenuControl.DefaultMenuItemLookStateDataExpanded;}
			set{	base.StateDataExpanded = value; }
		}

		#endregion

		#region MenuItemLook methods

		/// <summary>
		/// Resets all static fields
		/// </summary>
		public override void Reset()
		{
			// The base reset runs first so that ResetToDefaults applies the default values on top
			// of the cleared state.
			base.Reset();
			ResetToDefaults( false );
		}

	
		#endregion //MenuItemLook methods

		#region Overridden methods

		/// <summary>
		/// Protected overriden method
		/// </summary>
		/// <param name="eItemState">State when item is displayed</param>
		protected override MenuControl.MenuItemLookStateData CreateItemLookStateData( ItemState eItemState )
		{
            // Stays null for any state without a case below, including the disabled states, so
            // callers receive null for those.
            MenuControl.MenuItemLookStateData itemLookStateData = null;
			switch( eItemState )
			{
				case ItemState.Default:
                    itemLookStateData = new MenuControl.DefaultMenuItemLookStateDataDefault();
					break;

				// Each case creates the state data class whose Reset applies that state's default
				// item CSS class.
				case ItemState.Hover:
                    itemLookStateData = new MenuControl.DefaultMenuItemLookStateDataHover();
					break;

				// Active has no typed property on this class, but it is still created here so the
				// base can fill that slot.
				case ItemState.Active:
                    itemLookStateData = new MenuControl.DefaultMenuItemLookStateDataActive();
					break;

				case ItemState.Expanded:
                    itemLookStateData = new MenuControl.DefaultMenuItemLookStateDataExpanded();
					break;
			}

			return itemLookStateData;
		}

		#endregion //Overridden methods
	}
}
