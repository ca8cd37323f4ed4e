using System;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// The ItemLook class
	/// </summary>
	[Serializable()]	
	public class ItemLookCollection: ItemLookCollectionBase
	{

		#region MenuItemLook collection constructors

		/// <param name="iFactory">Creator for items of this collection</param>
		public ItemLookCollection( IFactory iFactory ) : base( iFactory ) {}
		#endregion

		#region Overridden methods

		/// <summary>
		/// protected overriden method
		/// </summary>
		/// <param name="ilLook">Item look item</param>
		/// <param name="eItemState">State when item is displayed</param>
		protected override void InitDefaultLook( IItemLook ilLook, DefaultLookItemState eItemState )
		{
			// Assumes every look in this collection is a MenuItemLookBase; any other type makes
			// the cast null and the next line throw.
			MenuItemLookBase menuItemLookBase = ilLook as MenuItemLookBase;

			menuItemLookBase.LookType = eItemState;
			// An ID already set is kept, so only unnamed default looks receive the standard
			// identifier for their state.
			if( Syncfusion.Web.UI.WebControls.Shared.Utilities.IsStringEmpty( menuItemLookBase.ID ) )
			{
				// The enum value indexes the name table, so the table order must match
				// DefaultLookItemState.
				string as_id = c_asDefaultLookItemStates[ (int) eItemState ];
				menuItemLookBase.ID = as_id;
			}
		}

		#endregion

	}
}
