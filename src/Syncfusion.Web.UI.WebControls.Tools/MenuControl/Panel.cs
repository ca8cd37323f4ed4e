using System;
using System.Security;
using System.Runtime.Serialization;
using System.Web;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Panel that holds a collection of menu items.
	/// </summary>
	[ItemType(MenuItemType.Panel)]
	[Serializable]
	public class Panel : PanelBase, IStandardPanelSetup, IPanelSetup, IStandardPanelRenderingData, IPanelRenderingData
	{
		#region Internal constructor
		/// <summary>
		/// runs the base constructor for initialize and inherit
		/// </summary>
		/// <param name="iHost">iItemHost object inherited to send as a parameter on the base class panelbase</param>
		internal Panel(IItemHost iHost) : base(iHost)
		{
		}
		#endregion // Internal constructor
		#region Serialization related code
		/// <summary>
		/// Creates the panel from serialized data.
		/// </summary>
		protected Panel(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		#endregion // Serialization related code
		#region Overrides of the base Panel class
		/// <summary>
		/// Adds the given MenuItem to the collection.
		/// </summary>
		/// <param name="mnItem">MenuItem parameter which needs to be added to the collection.</param>
		/// <returns></returns>
		public int Add(MenuItem mnItem)
		{
			// The item is stored by the base panel collection; the returned value is the index the
			// base assigns.
			int nIdx = base.Add(mnItem);

			return nIdx;
		}
		/// <summary>
		/// Removes the given Menu Item from the collection.
		/// </summary>
		/// <param name="mnItem"></param>
		public void Remove(MenuItem mnItem)
		{
			base.Remove(mnItem);
		}

		/// <summary>
		/// Inserts the given MenuItem at the specified index
		/// </summary>
		/// <param name="nIdx"></param>
		/// <param name="mnItem"></param>
		public void Insert(int nIdx, MenuItem mnItem)    
		{
			// Index checks and the shifting of later items are left to the base Insert.
			base.Insert(nIdx, mnItem);
		}

		/// <summary>
		/// This function returns the index of the MenuItem in the collection.
		/// </summary>
		/// <param name="mnItem"></param>
		/// <returns></returns>
		public int IndexOf(MenuItem mnItem)
		{
			// The result comes straight from the base lookup, so an item that is not in the
			// collection gets whatever value the base returns for it.
			int nIdx = base.IndexOf(mnItem);
			
			return nIdx;
		}
		/// <summary>
		/// Gets or sets the MenuItem at the given index.
		/// </summary>
		public MenuItem this[int nIdx]
		{
			get
			{
				// The "as" cast gives null instead of throwing when the stored item is not a
				// MenuItem.
				return base[nIdx] as MenuItem;
			}
			set
			{
				// The setter passes the value to the base indexer unchanged, so its index rules
				// apply here too.
				base[nIdx] = value;
			}
		}
		#endregion
	}
}
