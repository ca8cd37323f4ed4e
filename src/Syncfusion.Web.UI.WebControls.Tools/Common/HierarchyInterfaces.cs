using System;
using System.Collections;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
	/// <summary>
	/// Represents an object identified by an ID.
	/// </summary>
	public interface IObjectWithID
	{
		/// <summary>
		/// Identifier used to look the object up in collections.
		/// </summary>
		string ID {get; set;}
	}

	/// <summary>
	/// Represents a state manager that can be forced to be dirty.
	/// </summary>
	public interface IForceStateManager : IStateManager
	{
		/// <summary>
		/// Marks the state as dirty.
		/// </summary>
		void SetDirty();
	}

	/// <summary>
	/// Represents a node that belongs to a host.
	/// </summary>
	public interface IHostedNode : IObjectWithID
	{
		/// <summary>
		/// Host that owns the node and gives access to the item tree.
		/// </summary>
		IItemHost Host {get; set;}
	}

	/// <summary>
	/// Represents a node of an item hierarchy.
	/// </summary>
	public interface IHierarchyNode : IHostedNode, IForceStateManager
	{
		/// <summary>
		/// Parent and sub nodes of a node in the item tree.
		/// </summary>
		IHierarchyNode ParentNode {get; set;}
		IList SubNodes {get; set;}
		bool HasSubNodes {get;}
	}

	/// <summary>
	/// Compares a value with a property of a node.
	/// </summary>
	public delegate bool ItemPropertyCompareDelegate(object oValue, IHierarchyNode node);

	/// <summary>
	/// Provides access to the nodes of an item hierarchy.
	/// </summary>
	internal interface IHierarchyDOMAccess
	{
		/// <summary>
		/// Returns a node for which fnCompare holds with oValue.
		/// </summary>
		IHierarchyNode GetItemBySearchCriteria(object oValue, ItemPropertyCompareDelegate fnCompare);
		bool Contains(IHierarchyNode node);
	}

	/// <summary>
	/// Represents a node with an index.
	/// </summary>
	public interface IIndexedNode
	{
		int Index {get;}
		string UniqueID {get;}
	}

	/// <summary>
	/// Provides the indexes of the nodes.
	/// </summary>
	internal interface IIndexingProvider
	{
		/// <summary>
		/// Counter that assigns indexes to nodes: Reset starts over, Increment advances and Current
		/// is the value to give next.
		/// </summary>
		void ReIndex();
		void Reset();
		void Increment();
		int Current {get;}
	}

	/// <summary>
	/// Represents a collection of items identified by their IDs.
	/// </summary>
	public interface IItemCollection : ICollection, ICloneable
	{
		/// <summary>
		/// Items are added, removed and found by their ID.
		/// </summary>
		void Add(IObjectWithID iObject);
		void Remove(IObjectWithID iObject);
		bool Contains(string sID);
		IObjectWithID Find(string sID);
		/// <summary>
		/// Returns a collection, so the call can be chained.
		/// </summary>
		IItemCollection CopyFrom(IItemCollection iSrc);
	}

	/// <summary>
	/// Represents the host of the items.
	/// </summary>
	public interface IItemHost : IServiceProvider
	{
		/// <summary>
		/// Tree of items owned by the host.
		/// </summary>
		ItemTree ItemTree {get;}
	}

	/// <summary>
	/// Represents the look of an item.
	/// </summary>
	public interface IItemLook : IObjectWithID
	{
		/// <summary>
		/// Clone copies a look, Reset returns it to its defaults and MergeIn combines another look
		/// into it.
		/// </summary>
		object Clone();
		void Reset();
		void MergeIn(IItemLook ilSource);
		bool Enabled {get; set;}
	}

	/// <summary>
	/// Represents a collection of item looks.
	/// </summary>
	public interface IItemLookCollection : IList, ICloneable
	{
		/// <summary>
		/// Looks used for items in the default and the disabled state.
		/// </summary>
		IItemLook DefaultItemLook {get;}
		IItemLook DefaultItemLookDisabled {get;}
		/// <summary>
		/// Add and Remove return whether the collection changed; IsIDUnique checks an ID before a
		/// look is added.
		/// </summary>
		bool Add(IItemLook ilLook);
		bool Remove(IItemLook ilLook);
		IItemLook Find(string sID);
		string[] GetIDs();
		void CopyFrom(IItemLookCollection iSrc);
		bool IsIDUnique(string sID);
		void Sort();
	}

	/// <summary>
	/// Represents a collection of templates.
	/// </summary>
	public interface ITemplateCollection : IList
	{
		/// <summary>
		/// Templates are found by their ID.
		/// </summary>
		TemplateControlBase Find(string sID);
		string[] GetIDs();
		void CopyFrom(ITemplateCollection iSrc);
	}
}
