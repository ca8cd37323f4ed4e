/*
 * Adapts the shared item-look collection to toolbars: the default looks from the base class are
 * exposed as toolbar looks, and each default look is tagged with its state and named after it.
 */
using System;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	[System.Serializable]
	public class ToolBarItemLookCollection : CommonItemLookCollection
	{

		public 
		ToolBarItemLookCollection( IFactory iFactory ) : 
			base( iFactory )
		{
		}

		public ToolBarItemLookBase
		DefaultItemLook
		{
			get
			{
				IItemLook ilLook = base.DefaultItemLook;
				ToolBarItemLookBase tblcbLook;
				
				// The as-cast yields null, not an exception, when the base default look is not a
				// ToolBarItemLookBase; the disabled look below works the same way.
				tblcbLook = ilLook as ToolBarItemLookBase;

				return tblcbLook;
			}
		}

		public ToolBarItemLookBase
		DefaultItemLookDisabled
		{
			get
			{
				IItemLook ilLook = base.DefaultItemLookDisabled;
				ToolBarItemLookBase tblcbLook;
				
				tblcbLook = ilLook as ToolBarItemLookBase;

				return tblcbLook;
			}
		}

		protected override void
		InitDefaultLook(   
			IItemLook			ilLook,
		    DefaultLookItemState      eItemState 
		)
		{
			ToolBarItemLookBase tblcbLook;
				
			tblcbLook = ilLook as ToolBarItemLookBase;

			tblcbLook.LookType = eItemState;

            // An existing ID is kept; only an empty one is replaced by the state's name, looked up
            // by the enum's integer value.
            if (Shared.Utilities.IsStringEmpty(tblcbLook.ID))
			{
				string sItemLookName = ItemLookCollectionBase.c_asDefaultLookItemStates[(int)eItemState];

				tblcbLook.ID =  sItemLookName;	
			}
		}
	}
}
