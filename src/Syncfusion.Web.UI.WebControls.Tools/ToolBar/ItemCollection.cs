using System;
using System.Collections;
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	/// <summary>
	/// A strongly typed collection of toolbar (navigation) items.
	/// </summary>
	[Serializable]
	public class ItemCollection :  ControlCollection, IItemCollection, ICollection, IEnumerable, ICloneable
	{
		/// <summary>
		/// Creates an instance of ItemCollection, using control's ctrl Controls collection
		/// </summary>
		public ItemCollection(Control ctrlParent)
			: base(ctrlParent)
		{
		}

		/// <summary>
		/// Adds a ToolBar.Item object to the collection.
		/// </summary>
		public void Add(IObjectWithID iObject)
		{
			// Entries that are not ToolBarItem become null here, and an item already held is not
			// added twice.
			ToolBarItem tbItem = iObject as ToolBarItem;
			if(!Contains(tbItem))
				base.Add(tbItem);
		}

		/// <summary>
		/// Removes a ToolBar.Item object from the collection.
		/// </summary>
		public void Remove(IObjectWithID iObject)
		{
			Control ctrlObj = iObject as Control;
			// Non-Control objects turn into null before the base removal.
			base.Remove(ctrlObj);
		}

		/// <summary>
		/// Determines whether a specified ToolBar.Item object is in the collection.
		/// </summary>
		public bool Contains(string sID)
		{
			bool bResult = false;
			foreach(Control ctrl in this)
			{
				// Returns the first match; nothing stops two items with the same ID.
				if(ctrl.ID == sID)
				{
					bResult = true;
					break;
				}
			}

			return bResult;
		}

		/// <summary>
		/// Provides and instance of ToolBar.Item whith requested ID.
		/// </summary>
		public IObjectWithID Find(string sID)
		{
			IObjectWithID ctrlResult = null;
			foreach(IObjectWithID obj in this)
			{
				if(obj.ID == sID)
				{
					ctrlResult = obj;
					break;
				}
			}
			return ctrlResult;
		}

		/// <summary>
		/// Creates a copy.
		/// </summary>
		public IItemCollection CopyFrom(IItemCollection iSrc)
		{
			// Existing items are removed first, so the collection holds only clones of the
			// source's items.
			this.Clear();
			foreach(ToolBarItem iItem in iSrc)
			{
				// Clone the item
				ToolBarItem newItem = iItem.Clone() as ToolBarItem;
				// Add the item
				this.Add(newItem);
			}

			return this;
		}

		/// <summary>
		/// Gets ToolBar items IDs.
		/// </summary>
		public string[] GetIDs()
		{
			// Sized from Count before enumeration, so the collection must not change during the
			// loop.
			string[] asResult = new string[Count];
			int i = 0;
			foreach(IObjectWithID iItem in this)
			{
				asResult[i++] = iItem.ID;
			}
			return asResult;
		}

		#region ICloneable Members

		public object Clone()
		{
			// The clone uses the same owner control; items are deep-copied through CopyFrom.
			ItemCollection cloneButtons = new ItemCollection(Owner);
			return cloneButtons.CopyFrom(this);
		}

		#endregion
	}
}
