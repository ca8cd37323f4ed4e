#region Using Directives

using System;
#endregion

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	#region interface IFactory

	/// <summary>
	/// Creates items, item looks and item look collections.
	/// </summary>
	public interface IFactory
	{
		#region Members

		/// <summary>
		/// Type of the items this factory creates.
		/// </summary>
		Type GetItemType();

		IObjectWithID CreateItem();
		/// <summary>
		/// Creates the look for the given default state, Default or Disabled.
		/// </summary>
		IItemLook CreateItemLook(DefaultLookItemState iState);
		IItemLookCollection CreateItemLookCollection();
		#endregion
	}


	#endregion
}
