using Syncfusion.Windows.Forms.Tools.TreeNodeAdvHelpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// Steps through the visible tree in display order. A node's children count only when the node
    /// is expanded, and hidden nodes are skipped.
    /// </summary>
    internal class TreeNodesTraversalHelper:IDisposable
    {
	     #region Private Members
        /// <summary>
        /// Store the collectio tobe traversed.
        /// </summary>
        TreeNodeAdvCollection RootNodes;
        #endregion

        #region Helper Methods to TreeNodesEnumerator
        /// <summary>
        /// Helper method that retrives the previous visible node of the specified node.
        /// </summary>
        /// <param name="node">Node object</param>
        /// <returns>Previous visible node</returns>
        public TreeNodeAdv GetPrevious(TreeNodeAdv node)
        {
            TreeNodeAdv preNode = null;
            TreeNodeAdv parentNode = node.Parent;
            if (parentNode != null)
            {
                TreeNodeAdvCollection treeAdvNodes = parentNode.Nodes;
                int index = treeAdvNodes.IndexOf(node);
                // Moving back from a first child lands on its parent.
                if (index == 0 && parentNode.Visible)
                {
                    preNode = parentNode;
                    // For the first child of a root node, the node itself is returned instead of
                    // the parent.
                    if (parentNode.ParentNode == null && node.Visible)
                        return node;
                }
                else
                {
                    // The nearest visible earlier sibling is taken; hidden ones are passed over.
                    for (int i = index - 1; i >= 0 && preNode == null; i--)
                        if (treeAdvNodes[i].Visible)
                            preNode = treeAdvNodes[i];
                    if (preNode != null && preNode.Expanded)
                        preNode = GetLastNode(preNode);
                }
            }
            else
            {
                TreeNodeAdvCollection treeAdvNodes = this.RootNodes;
                int index = treeAdvNodes.IndexOf(node);
                if (index > 0)
                {
                    for (int i = index - 1; i >= 0 && preNode == null; i--)
                        if (treeAdvNodes[i].Visible)
                            preNode = treeAdvNodes[i];
                    if (preNode != null && preNode.Expanded)
                        preNode = GetLastNode(preNode);
                }
            }
            return preNode;
        }
        /// <summary>
        /// Helper method that retrives the last visible node of the specified node.
        /// </summary>
        /// <param name="node">Node object</param>
        /// <returns>Last visible node</returns>
        public TreeNodeAdv GetLastNode(TreeNodeAdv node)
        {
            // A collapsed visible node is its own last row; otherwise the walk goes down through
            // the last visible child at each level.
            if (!node.Expanded && node.Visible)
                return node;
            List<TreeNodeAdv> nodes = node.Nodes.Cast<TreeNodeAdv>().ToList<TreeNodeAdv>();
            TreeNodeAdv lastNode = nodes.LastOrDefault<TreeNodeAdv>();
            if (lastNode != null && !lastNode.Visible)
            {
                lastNode = null;
                for (int i = nodes.Count - 1; i >= 0; i--)
                {
                    if (nodes[i].Visible)
                    {
                        lastNode = nodes[i];
                        break;
                    }
                }
            }
            if (lastNode == null)
                return node;
            else
                return GetLastNode(lastNode);
        }

       
        /// <summary>
        /// Helper method that retrives the node at the specified index.
        /// </summary>
        /// <param name="treeViewNodes">Collection of nodes</param>
        /// <param name="index">Index of the node</param>
        /// <returns>Node avaliable at specified index</returns>
        public TreeNodeAdv GetNode(TreeNodeAdvCollection treeViewNodes, int index)
        {
            TreeNodeAdv node = null;
            // The index counts down across visible rows; an expanded node uses its cached row
            // count to jump over its whole subtree at once.
            foreach (TreeNodeAdv item in treeViewNodes)
            {
                if (item.Visible)
                {
                    if (index <= 0 && item.Visible)
                    {
                        node = item;
                        break;
                    }
                    else if (item != null && item.Expanded)
                    {

                        int count = item.GetYAmountCache();
                        if (index <= count - 1 && item.Visible)
                        {
                            // Takes one off for the parent's own row before going into its
                            // children.
                            index--;
                            node = this.GetNode(item.Nodes, index);
                            break;
                        }
                        else
                            index -= count;
                    }
                    else
                        index--;
                }
            }
            return node;
        }
        /// <summary>
        /// Helper method that retrives the next visible node from specified node.
        /// </summary>
        /// <param name="node">Node object</param>
        /// <returns>Next Visible node</returns>
        public TreeNodeAdv GetNext(TreeNodeAdv node)
        {
            TreeNodeAdv nextNode = null;
            // An expanded node steps into its first visible child.
            if (node.Expanded && node.Visible)
            {
                List<TreeNodeAdv> nodes = node.Nodes.Cast<TreeNodeAdv>().ToList<TreeNodeAdv>();
                nextNode = nodes.FirstOrDefault<TreeNodeAdv>();
                if (nextNode != null && !nextNode.Visible)
                {
                    foreach (TreeNodeAdv curNode in nodes)
                    {
                        if (curNode.Visible)
                        {
                            nextNode = curNode;
                            break;
                        }
                    }
                }
            }
            if (nextNode != null && nextNode.Visible)
                return nextNode;
            TreeNodeAdv parentNode = node.Parent;
            if (parentNode != null && parentNode.Visible)
            {
                // Otherwise the next visible sibling is used, and if there is none the walk climbs
                // to the ancestors' siblings.
                nextNode = this.FindNode(parentNode.Nodes, node);
                if (nextNode == null)
                    nextNode = GetNextNode(parentNode);
            }
            else
                nextNode = FindNode(this.RootNodes, node);

            return nextNode;
        }
        /// <summary>
        /// Helper method that finds the node in the given collection.
        /// </summary>
        /// <param name="nodes">Collection of nodes</param>
        /// <param name="node">Node that has to be find</param>
        /// <returns>Node found</returns>
        private TreeNodeAdv FindNode(TreeNodeAdvCollection nodes, TreeNodeAdv node)
        {
            // Starts just after the node; if the node is not in the collection, IndexOf gives -1
            // and the search starts from the first item.
            int search = nodes.IndexOf(node) + 1;
            while (search < nodes.Count)
            {
                if (!nodes[search].Visible)
                    search++;
                else
                    return nodes[search];
            }
            return null;
        }
        /// <summary>
        /// Helper method that tries to retrieve next node by searching 
        /// parents recursively.
        /// </summary>
        /// <param name="node">Node which has to be searched for next node.</param>
        /// <returns>Next visible node</returns>
        private TreeNodeAdv GetNextNode(TreeNodeAdv node)
        {
            TreeNodeAdv nextNode = null;
            TreeNodeAdv parentNode = node.Parent;
            // Climbs while both the node and its parent are visible; a hidden ancestor stops the
            // climb with no result unless the root level was reached.
            while (node != null && parentNode != null && parentNode.Visible && node.Visible)
            {
                nextNode = this.FindNode(parentNode.Nodes, node);
                if (nextNode != null && nextNode.Visible)
                    return nextNode;
                parentNode = parentNode.Parent;
                node = node.Parent;
            }
            if (parentNode == null)
                nextNode = FindNode(this.RootNodes, node);
            return nextNode;
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Intializes members of the traversal helper class.
        /// </summary>
        /// <param name="Nodes">Collection to be traversed.</param>
        public TreeNodesTraversalHelper(TreeNodeAdvCollection Nodes)
        {
            this.RootNodes = Nodes;
        }
        #endregion 
	#region IDisposable Members
        /// <summary>
        /// Helper method to releases all resources excessed by TreeNodes traversal helper. 
        /// </summary>
        public void Dispose()
        {
            this.RootNodes = null;
        }
        #endregion
    }
}
