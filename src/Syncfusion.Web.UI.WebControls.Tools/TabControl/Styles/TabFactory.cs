namespace Syncfusion.Web.UI.WebControls.Tools.TabControl.Styles
{
	using System.Web;
	using System.Web.UI;
	using Syncfusion.Web.UI.WebControls.Tools.Common;
	using Syncfusion.Web.UI.WebControls.Tools.TabControl.Utils;
	using Syncfusion.Web.UI.WebControls.Tools.Menus;


	/// <summary>
	/// Factory creating the looks used by the tab control.
	/// </summary>
	public class TabFactory : IFactory
	{
		/// <summary>
		/// No item is created by this factory.
		/// </summary>
		/// <returns>null</returns>
		public IObjectWithID CreateItem()
		{
			// This factory only produces looks; item creation always returns null.
			return null;
		}
		/// <summary>
		/// Creates one instance of TabItemLook
		/// </summary>
		/// <returns>IItemLook</returns>
		public IItemLook CreateItemLook()
		{
			// Returns a TabItemLook so the tab renderer can use its tab-specific properties.
			return (IItemLook) (new TabItemLook());
		}
		/// <summary>
		/// Creates one instance of TabItemLookCollection
		/// </summary>
		/// <returns>IItemLookCollection</returns>
		public IItemLookCollection CreateItemLookCollection()
		{
			return (IItemLookCollection) (new TabItemLookCollection());
		}
	}
}
