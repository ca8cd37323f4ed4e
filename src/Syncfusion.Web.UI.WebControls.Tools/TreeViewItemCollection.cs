using System;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls; 
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.TreeViewControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    //
    //*****************************************************************************
	//
    /// <summary>
    /// Provides a collection of tree view nodes.
    /// </summary>
    /// <remarks>
    /// The TreeViewItemCollection object contains a collection of TreeViewNode objects.
    /// TreeViewNode represents a node within a tree view.
    /// </remarks>
	//
    [Serializable()]
	public class TreeViewItemCollection : CommonItemCollection
    {
        //
        //
        //
        /// <summary>
        /// Instantiates the collection owned by the specified item host.
        /// </summary>
        public TreeViewItemCollection(IItemHost  iItemHost)
            : base(iItemHost)
        {
        }

        /// <summary>
        /// Instantiates the collection owned by the specified host node.
        /// </summary>
        public TreeViewItemCollection(IHierarchyNode  iHostNode)
            : base(iHostNode)
        {
        }

       //
		//****************************************************************************************************
		//
        /// <summary>
        /// Adds a node to the end of the TreeViewItemCollection. 
        /// </summary>
        /// <param name="tvnNode">The node to be added to the end of the TreeViewItemCollection.</param>
        /// <returns>The position into which the new node was inserted, or -1 to indicate that the node was not inserted into the collection.</returns>
        public int Add(TreeViewNode tvnNode)
        {
            // The base Add goes through InsertInternal, so when the host tree is sorted the
            // returned position is the sorted slot, not the end of the list.
            int nVal = base.Add(tvnNode);

            return nVal;
        }

       //
		//****************************************************************************************************
		//
        /// <summary>
        /// Removes the first occurrence of a specific tree view node from the tree view nodes collection.
        /// </summary>
        /// <param name="tvnNode">The node to remove from the tree view nodes collection.</param>
        /// <remarks>
        /// When this method returns, the object is no longer a member of the tree view nodes collection. 
        /// This method determines equality using the Equals method.
        /// </remarks>
        public new bool Remove(TreeViewNode tvnNode)
        {
            // Returns false when the node is not present; the collection is left unchanged in that
            // case.
            bool bRemoved = base.Remove(tvnNode);

            return bRemoved;
        }

        //
		//****************************************************************************************************
		//
        /// <summary>
        /// Inserts a node into the tree view nodes collection at the specified index.
        /// </summary>
        /// <param name="tvnNode">The TreeViewNode to insert.</param>
        /// <param name="nIdx">The zero-based index at which tvnNode should be inserted or -1 to add to end.</param>
        /// <returns>The position into which the new node was inserted.</returns>
        public int Insert(TreeViewNode tvnNode, int nIdx)
        {
            // When the host tree is sorted, nIdx is ignored and the node goes to its sorted
            // position, which is what this returns.
            int nVal = base.Insert(tvnNode, nIdx);

            return nVal;
        }

        //
		//****************************************************************************************************
		//
        /// <summary>
        /// Searches for the specified tree view node and returns the zero-based index of the first occurrence within the manu items collection.
        /// </summary>
        /// <param name="tvnNode">The node to locate in the tree view nodes collection.</param>
        /// <returns>The zero-based index of the first occurrence of tvnNode within the node nodes collection, if found; otherwise,  -1.</returns>
        public new int IndexOf(TreeViewNode tvnNode)
        {
            // Returns -1 when the node is not found.
            int nVal = base.IndexOf(tvnNode);

            return nVal;
        }

        //
		//****************************************************************************************************
		//
        /// <summary>
        /// Gets the TreeViewNode object at the specified index.
        /// </summary>
        /// <param name="nIdx">The zero-based index of the tree view node to get.</param>
        /// <value>The type of this property is TreeViewNode.</value>
        /// <returns>The node object at the specified index.</returns>
        public TreeViewNode this[int nIdx]
        {
            //
			//****************************************************************************************************
			//
            get 
            { 
                // Entries that are not TreeViewNode objects read as null rather than throwing.
                return base[nIdx] as TreeViewNode;
            }
        }

        //
		//****************************************************************************************************
		//
        /// <summary>
        /// Returns the type of objects this collection holds.
        /// </summary>
        protected override Type GetItemType()
        {
            // Tells the base collection which type this collection holds.
            return typeof(TreeViewNode);
        }

        /// <summary>
        /// Every add and insert ends up here, which is where the sorted order of a sorted tree is
        /// kept.
        /// </summary>
        protected override int InsertInternal(IHierarchyNode mnVal, int nIdx,
                                                  bool bReplace)
        {
            int nRetVal = -1;

            // A null node is rejected before the sorted check, so AddSorted never sees null.
            if ( mnVal == null )
            {
                throw new ArgumentNullException("mnVal");
            }

            // The host is cast to TreeViewCore, so a host of any other type throws
            // InvalidCastException here. Without a host the node is placed as asked.
            if (Host != null && ((TreeViewCore)Host).Sorted)
            {
                // Sorted mode ignores both nIdx and bReplace: the node is always inserted and
                // never replaces an existing one.
                nRetVal = AddSorted((TreeViewNode)mnVal);
            }
            else
            {
                nRetVal = base.InsertInternal(mnVal, nIdx, bReplace);
            }

            return nRetVal;
        }

        /// <summary>
        /// Finds the upper bound for the node with a binary search, inserts it there, then sorts
        /// its subnodes.
        /// </summary>
        private int AddSorted(TreeViewNode node)
        {
            int nRetVal = 0;

            // theTreeView is used once Count > 0, so a non-empty sorted collection needs a
            // TreeView host control. Otherwise this throws NullReferenceException.
            TreeView theTreeView = Host != null ? ((TreeViewCore)Host).HostControl as TreeView : null;

                if (Count > 0)
                {
                    // A binary search to find where to put this element.
                if (theTreeView.TreeViewNodeSorter == null)
                {
                    string text = node.Text;
                    System.Globalization.CompareInfo ci = System.Globalization.CultureInfo.CurrentCulture.CompareInfo;	

                    // Fast path for input that is already in order: if the new text sorts at or
                    // after the last node, it is appended with no search.
                    if (ci.Compare(this[Count-1].Text, text) <= 0)
                    {
                        nRetVal = Count;
                    }
                    else
                    {
                        int nLow = 0;
                int nHigh = Count;
                        while (nLow < nHigh)
                    {
                            // nLow and nHigh are never more than Count, so their sum cannot
                            // overflow.
                            int nMid = (nLow + nHigh) / 2;
                            // Using <= gives the upper bound, so a node goes after any nodes with
                            // equal text and equal nodes keep the order they were added in. For
                            // texts A, B, B, D, a new B lands at index 3.
                            if (ci.Compare(this[nMid].Text, text) <= 0)
                            {
                                nLow = nMid + 1;
                            }
                            else
                            {
                                nHigh = nMid;
                            }
                    }
                        nRetVal = nLow;
                    }
                }
                else
                {
                    // With a custom sorter, the same upper-bound search is done by comparer
                    // results instead of text.
                    IComparer comp = theTreeView.TreeViewNodeSorter;
                    int nLow = 0;
                    int nHigh = Count;
                    while (nLow < nHigh)
                    {
                        int nMid = (nLow + nHigh) / 2;
                        if (comp.Compare(this[nMid], node) <= 0)
                        {
                            nLow = nMid + 1;
                        }
                        else
                        {
                            nHigh = nMid;
                        }
                    }
                    nRetVal = nLow;
                }
                } // End if (Count > 0)

                // bReplace is false, so the node is always inserted at nRetVal. When Count is 0,
                // nRetVal stays 0.
                nRetVal = base.InsertInternal(node, nRetVal, false);

                if (node.HasSubNodes)
                {
                    // Subnodes added before this node joined the sorted tree may be out of order,
                    // so they are re-sorted recursively.
                    node.Items.Sort();
                }

            return nRetVal;
        }

        /// <summary>
        /// Re-sorts by removing all nodes and adding them back one by one. Each Add sorts only if
        /// the host tree is sorted, and each node's subnodes are sorted as it is added.
        /// </summary>
        internal void Sort()
        {
            if (Count > 0)
            {
                if (Count > 1)
                {
                    TreeViewNode[] sortArray = new TreeViewNode[Count];
                    // The nodes are copied out first because Clear empties the collection.
                    CopyTo(sortArray, 0);

                    Clear();

                    for (int nItem = 0, nNumMenuItems = sortArray.Length; nItem < nNumMenuItems; nItem++)
                    {
                        Add(sortArray[nItem]);
                    }
                }
                else
                {
                    // A single node needs no reordering, but its subtree still gets sorted.
                    if (this[0].HasSubNodes)
                    {
                        this[0].Items.Sort();
                    }
                }
            }
        }
    }
}
