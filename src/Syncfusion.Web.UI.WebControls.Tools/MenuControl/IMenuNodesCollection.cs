using System.Collections;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl {
	/// <summary>
	/// Typed MenuNode collection. The indexer hides the IList object indexer, so typed callers get
	/// MenuNode back. Insert returns an int index, unlike IList.Insert.
	/// </summary>
	internal interface IMenuNodesCollection : IList, ICollection, IEnumerable {
		// get or set the MenuNode instance at the specified index
		new MenuNode this [int nIdx] { get; set; }
		// add new MenuNode
		int Add(MenuNode mnVal);
		// insert new  MenuNode at a specified position
		int Insert(MenuNode mnVal, int nIdx);
		// remove MenuNode 
		bool Remove(MenuNode mnVal);
		// check if a certain Menuode is present in the collection
		bool Contains(MenuNode mnVal);
		// get the index of a certain MenuNode 
		int IndexOf(MenuNode mnVal);
		//swap two objects
		bool Swap(MenuNode mnVal1, MenuNode mnVal2);
	}
}
