using System;
using System.ComponentModel;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
	/// Class for MenuItemLookDisabled.
	/// </summary>
	[Serializable]
	public class MenuItemLookDisabled: MenuItemLookBase
	{
		#region Props
		/// <summary>
		/// Item look default state data. Visual properties of this object are applied to item in it's default state.
		/// </summary>
		[Bindable( true )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.DropDownItemLook )]
		[PersistenceMode( PersistenceMode.InnerProperty ) ]
		[DefaultValueAttribute( typeof(MenuControl.DisabledMenuItemLookStateDataDefault ), "(Expand to edit CSS set properties)" )]
		[Description( "Item look default state data. Visual properties of this object are applied to item in it's default state." )]
		[Browsable( true )]
		public new MenuControl.DisabledMenuItemLookStateDataDefault StateDataDefault 
		{ 
			// The as cast returns null rather than throwing when the stored base data is not a
			// DisabledMenuItemLookStateDataDefault, for example after the base class assigned
			// plain data.
			get { return base.StateDataDefault as MenuControl.DisabledMenuItemLookStateDataDefault; } 
			set { base.StateDataDefault = value; }
		}
		
		/// <summary>
		/// Item look hover state data. Visual properties of this object are applied to item in it's hover state.
		/// </summary>
		[Bindable( true )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.DropDownItemLook )]
		[PersistenceMode( PersistenceMode.InnerProperty ) ]
		[DefaultValueAttribute( typeof( MenuControl.DisabledMenuItemLookStateDataHover ), "(Expand to edit CSS set properties)" )]
		[Description( "Item look hover state data. Visual properties of this object are applied to item in it's hover state." )]
		[Browsable( true )]
		public new MenuControl.DisabledMenuItemLookStateDataHover StateDataHover 
		{ 
			// Returns null instead of throwing when the stored hover data is not the disabled
			// hover subtype.
			get { return base.StateDataHover as MenuControl.DisabledMenuItemLookStateDataHover ; } 
			set { base.StateDataHover = value; }
		}
		#endregion

		#region Overrides
		/// <summary>
		/// Resets MenuItemLookDisabled to default.
		/// </summary>
		public override void Reset()
		{
			MenuControl.MenuItemLookStateData oStateDataDefault = this.CreateItemLookStateData( ItemState.Default );
			MenuControl.MenuItemLookStateData oStateDataHover = this.CreateItemLookStateData( ItemState.Hover );

			// The factory already returns the disabled subtypes, so these casts keep the objects;
			// the typed setters are needed because the base setter alone would bypass the narrowed
			// properties.
			this.StateDataDefault = oStateDataDefault as MenuControl.DisabledMenuItemLookStateDataDefault;
			this.StateDataHover = oStateDataHover as MenuControl.DisabledMenuItemLookStateDataHover;
			// Unlike MenuItemLook, base.Reset is not called here; fresh state objects are assigned
			// first and ResetToDefaults(false) then runs against them.
			this.ResetToDefaults( false );
		}

		/// <summary>
		/// Factory method.
		/// </summary>
		/// <param name="eItemState">Item state.</param>
		/// <returns>Item look state data.</returns>
		protected override MenuControl.MenuItemLookStateData CreateItemLookStateData( ItemState eItemState )
		{
			MenuControl.MenuItemLookStateData oStateData = null;

			switch( eItemState )
			{
				case ItemState.Default:
					// Only Default and Hover are handled; any other state, such as Expanded, falls
					// through and the method returns null.
					oStateData = new MenuControl.DisabledMenuItemLookStateDataDefault();
					break;

				case ItemState.Hover:
					oStateData = new MenuControl.DisabledMenuItemLookStateDataHover();
					break;
			}

			return oStateData;
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public MenuItemLookDisabled(  ) : base(  )
		{
			
		}
		#endregion
	}
}
