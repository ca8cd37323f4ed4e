using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Indexes the group view items accessible objects.
	/// </summary>
	public class GroupViewItemAccessibleObjectsIndexer
	{
		ArrayList data;
		GroupView ctrlGroupView;

		/// <summary>
		/// Intializes a class instance of GroupViewItemAccessibleObjectsIndexer.
		/// </summary>
		/// <param name="gvctrl">The group view control to be used.</param>
		/// Initializes a new instance of the GroupViewItemAccessibleObjectsIndexer.
		public GroupViewItemAccessibleObjectsIndexer(GroupView gvctrl)
		{
			ctrlGroupView = gvctrl;
			data = new ArrayList();
		}

		/// <summary>
		/// Returns the group view item accessibility object at the specified index.
		/// </summary>
		/// <param name="index">The index of the group view item.</param>
		/// <returns>The group view item accessibility object.</returns>
		public GroupViewItemAccessibleObject GetItem(int index)
		{
			// Slots beyond the filled range, and slots that were never set, both come back as
			// null. The indexer treats null as a signal to create the object.
			if(index >= data.Count)
				return null;
						
			return data[index] as GroupViewItemAccessibleObject;
		}
		/// <summary>
		/// Adds the specified accessibility object to the specified index.
		/// </summary>
		/// <param name="index">The index to be located.</param>
		/// <param name="accobj">The accessibility object to be added.</param>
		public void SetItem(int index, GroupViewItemAccessibleObject accobj)
		{
			// The list is padded with nulls up to the index, so entries can be filled out of
			// order. For example, with Count 2 and index 5, four nulls are added and then slot 5
			// is set.
			if(index >= data.Count)
				data.AddRange(new Object[index - data.Count + 1]);
			
			data[index] = accobj;
		}
		/// <summary>
		/// Resets the item at the specified index.
		/// </summary>
		/// <param name="index">The index to be reseted.</param>
		public void ResetItem(int index)
		{
			if(index < data.Count)
				data[index] = null;
		}

		/// <summary>
		/// Gets the accessibility object at the specified index.
		/// </summary>
		[Browsable(false)]
		public GroupViewItemAccessibleObject this[int index]
		{
			get
			{
				GroupViewItemAccessibleObject accobj = GetItem(index);
				// The object is created lazily on first access and then cached. After ResetItem
				// clears a slot, the next access builds a fresh object, which picks up the item's
				// current index.
				if(accobj == null)
				{
					accobj = ctrlGroupView.CreateGroupViewItemAccessibilityInstance(index);
					SetItem(index, accobj);
				}
				return accobj;
			}
		}
	}
}
