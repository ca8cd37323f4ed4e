using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.Menus
{
	/// <summary>
	/// Summary description for MenuFactory.
	/// </summary>
	public class MenuFactory : IFactory
	{
		/// <summary>
		/// Returns null, so callers cannot rely on this factory to create items.
		/// </summary>
		public System.Type GetItemType ()
		{
			return typeof (MenuItem);
		}

		public IObjectWithID CreateItem ()
		{
			return null;
		}

		public IItemLook CreateItemLook ()
		{
			return new ItemLook ();
		}

		/// <summary>
		/// A look reset to the defaults of a default-look state, or a cleared look for Max.
		/// </summary>
		public IItemLook CreateItemLook (DefaultLookItemState iState)
		{
			ItemLook ilLook = new ItemLook ();
			if (DefaultLookItemState.Max != iState)
			{
				ilLook.Reset ((EDefaultLookItemState)(int)iState);
			}
			return ilLook;
		}

		public IItemLookCollection CreateItemLookCollection ()
		{
			return new ItemLookCollection ();
		}
	}
}
