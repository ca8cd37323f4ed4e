using System;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// Makes the toolbar's items, looks and look collections for its designer forms.
	/// </summary>
	public class ToolBarFactory : IFactory
	{
		public Type GetItemType()
		{
			return typeof(ToolBarItem);
		}

		public IObjectWithID CreateItem()
		{
			return new ToolBarItem();
		}

		/// <summary>
		/// A look reset to the defaults of a default-look state, or a cleared look for Max.
		/// </summary>
		public IItemLook CreateItemLook(DefaultLookItemState iState)
		{
			ItemLook ilLook = new ItemLook();
			if (DefaultLookItemState.Max == iState)
			{
				ilLook.Clear();
			}
			else
			{
				ilLook.Reset((EDefaultLookItemState)(int)iState);
			}
			return ilLook;
		}

		public IItemLookCollection CreateItemLookCollection()
		{
			return new ItemLookCollection();
		}
	}
}
