using System;
using System.ComponentModel;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Class for MenuItemLook.
	/// </summary>
	[Serializable]
	public class MenuItemLook : MenuItemLookBase
	{
		#region Props
		/// <summary>
		/// Item look default state data. Visual properties of this object are applied to item in it's default state.
		/// </summary>
		[Bindable( true )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.DropDownItemLook )]
		[PersistenceMode( PersistenceMode.InnerProperty ) ]
		[DefaultValueAttribute( typeof( MenuControl.MenuItemLookStateData ), "(Expand to edit CSS set properties)" )]
		[Description( "Item look default state data. Visual properties of this object are applied to item in it's default state." )]
		[Browsable( true )]
		public new MenuControl.MenuItemLookStateData StateDataDefault 
		{ 
			// The new modifier only narrows the designer-facing attributes; storage stays in the
			// base property, so reading through either name returns the same object.
			get { return base.StateDataDefault; } 
			set { base.StateDataDefault = value; }
		}
		
		/// <summary>
		/// Item look hover state data. Visual properties of this object are applied to item in it's hover state.
		/// </summary>
		[Bindable( true )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.DropDownItemLook )]
		[PersistenceMode( PersistenceMode.InnerProperty ) ]
		[DefaultValueAttribute( typeof( MenuControl.MenuItemLookStateData ), "(Expand to edit CSS set properties)" )]
		[Description( "Item look hover state data. Visual properties of this object are applied to item in it's hover state." )]
		[Browsable( true )]
		public new MenuControl.MenuItemLookStateData StateDataHover 
		{ 
			// Same pattern as StateDataDefault: the hover data lives in the base class and is only
			// re-exposed here with designer attributes.
			get { return base.StateDataHover; } 
			set { base.StateDataHover = value; }
		}
		
		/// <summary>
		/// Item look expanded state data. Visual properties of this object are applied to item in it's expanded state.
		/// </summary>
		[Bindable( true )]
		[CategoryExAttribute( CategoryExAttribute.ECategory.DropDownItemLook )]
		[PersistenceMode( PersistenceMode.InnerProperty ) ]
		[DefaultValueAttribute( typeof( MenuControl.MenuItemLookStateData ), "(Expand to edit CSS set properties)" )]
		[Description( "Item look expanded state data. Visual properties of this object are applied to item in it's expanded state." )]
		[Browsable( true )]
		public new MenuControl.MenuItemLookStateData StateDataExpanded 
		{
			// Expanded state is exposed only by this class; the disabled look declares no expanded
			// property of its own.
			get { return base.StateDataExpanded; }
			set { base.StateDataExpanded = value; }
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor.
		/// </summary>
		public MenuItemLook(  ) : base( )
		{
			
		}
		#endregion
		
		#region Virtual methods
	    /// <summary>
		/// Resets MenuItemLook to defaults.
		/// </summary>
		public override void Reset()
		{
			// The base reset runs first, then ResetToDefaults(true) applies defaults on top of it;
			// swapping the two calls lets the base reset overwrite those defaults.
			base.Reset();
			this.ResetToDefaults( true );
		}

		/// <summary>
		/// Factory method.
		/// </summary>
		/// <param name="eItemState">Item state.</param>
		/// <returns>Item look state data.</returns>
		protected override MenuControl.MenuItemLookStateData CreateItemLookStateData( ItemState eItemState )
		{
			// Every state gets the same MenuItemLookStateData type, so default, hover and expanded
			// share one set of visual settings whatever eItemState is.
			MenuControl.MenuItemLookStateData oStateData = new MenuControl.MenuItemLookStateData();

			return oStateData;
		}
		#endregion
	}
}
