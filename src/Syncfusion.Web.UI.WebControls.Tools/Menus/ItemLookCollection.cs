/*
 * Builds menu looks for the shared look-collection base: it creates new ItemLook and
 * ItemLookCollection instances, and prepares each default look by hiding its ID and Enabled and
 * naming it after its state.
 */
using System;
using System.Drawing.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	#region ---------- ItemLook
	[Serializable]
	public class ItemLookCollection:Syncfusion.Web.UI.WebControls.Tools.Common.ItemLookCollectionBase
	{
		protected override void InitDefaultLook(Syncfusion.Web.UI.WebControls.Tools.Common.IItemLook ilLook, Syncfusion.Web.UI.WebControls.Tools.Common.EDefaultLookItemState eItemState)
		{
			ItemLook ilMenuLook = ilLook as ItemLook;
			ilMenuLook.HideID = true;
			ilMenuLook.HideEnabled = true;
			// The state's enum value indexes the base's name table, so the enum order and that
			// table must match.
			string sItemState =  Syncfusion.Web.UI.WebControls.Tools.Common.ItemLookCollectionBase.c_asDefaultLookItemStates[(int)eItemState];
			
			if(Syncfusion.Web.UI.WebControls.Tools.Common.EDefaultLookItemState.Disabled == eItemState)
			{
				ilMenuLook.HideStateDataExpanded = true;
			}
			
			// An ID that is already set is kept; only an empty one takes the state name.
			if(Utilities.IsStringEmpty(ilMenuLook.ID))
			{
				ilMenuLook.ID = sItemState;
			}
		}
		public override Syncfusion.Web.UI.WebControls.Tools.Common.IObjectWithID CreateItem()
		{
			return null;
		}
		public override Syncfusion.Web.UI.WebControls.Tools.Common.IItemLook CreateItemLook()
		{
			return new ItemLook();
		}
		public override Syncfusion.Web.UI.WebControls.Tools.Common.IItemLookCollection CreateItemLookCollection()
		{
			return new ItemLookCollection();
		}
	}
	#endregion // ---------- ItemLook
}
