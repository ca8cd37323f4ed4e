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
		public IObjectWithID CreateItem ()
		{
			return null;
		}

		public IItemLook CreateItemLook ()
		{
			return new ItemLook ();
		}

		public IItemLookCollection CreateItemLookCollection ()
		{
			return new ItemLookCollection ();
		}
	}
}
