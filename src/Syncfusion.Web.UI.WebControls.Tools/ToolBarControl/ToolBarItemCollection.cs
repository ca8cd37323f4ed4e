using System;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
	/// <summary>
	/// The items of a toolbar (of the ToolBarControl generation).
	/// </summary>
	[Serializable]
	public class ToolBarItemCollection : CommonItemCollection
	{
		public ToolBarItemCollection(IItemHost iHost) : base(iHost)
		{
		}

		public ToolBarItem this[int nIdx]
		{
			get { return (ToolBarItem)base[nIdx]; }
		}

		public int Add(ToolBarItem tbiItem)
		{
			return base.Add(tbiItem);
		}

		public void Insert(int nIdx, ToolBarItem tbiItem)
		{
			base.Insert(tbiItem, nIdx);
		}

		public bool Remove(ToolBarItem tbiItem)
		{
			return base.Remove(tbiItem);
		}

		/// <summary>
		/// The item of the client ID sClientID (its ID, or its unique ID when it has none).
		/// </summary>
		public ToolBarItem Find(string sClientID)
		{
			foreach (ToolBarItem tbiItem in this)
			{
				if (tbiItem.ClientID == sClientID)
				{
					return tbiItem;
				}
			}
			return null;
		}

		protected override Type GetItemType()
		{
			return typeof(ToolBarItem);
		}
	}
}
