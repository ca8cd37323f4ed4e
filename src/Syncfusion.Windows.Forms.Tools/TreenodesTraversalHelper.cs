/*
 * Walks a TreeNodeAdv hierarchy in display order, where only expanded nodes show their children
 * and zero-height nodes are skipped as hidden. GetNode finds the node at a row index by
 * subtracting each node's GetYAmountCache row count. GetNext and GetPrevious step one visible row
 * from a given node, which TopLevelNode uses for sequential access. RootNodes is the top-level
 * collection searched when a node has no parent.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class TreeNodesTraversalHelper : IDisposable
    {
        #region Constructor
        public TreeNodesTraversalHelper(TreeNodeAdvCollection Nodes)
        {
            this.RootNodes = Nodes;
        }
        #endregion

        /// <summary>
        /// Top-level collection, used for nodes whose Parent is null.
        /// </summary>
        TreeNodeAdvCollection RootNodes;

        #region Methods
        /// <summary>
        /// This will return the previous node of a given TreeNodeAdv
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>

        public TreeNodeAdv GetPrevious(TreeNodeAdv node)
        {

            // A visible first child steps back to its parent. A later child steps to the nearest
            // visible earlier sibling, or to that sibling's last visible descendant when it is
            // expanded.
            TreeNodeAdv visibleNode = null;
            TreeNodeAdv parent = node.Parent;
            if (parent != null)
            {
                TreeNodeAdvCollection parentNodeList = parent.Nodes;
                int indexOfNode = parentNodeList.IndexOf(node);
                if (indexOfNode == 0 && parent.Height > 0)
                {
                    visibleNode = parent;
                    if (parent.parent == null && node.Height > 0)
                        return node;
                }
                else if (indexOfNode > 0)
                {
                    for (int i = indexOfNode - 1; i >= 0 && visibleNode == null; i--)
                        if (parentNodeList[i].Height > 0)
                            visibleNode = parentNodeList[i];
                    if (visibleNode != null && visibleNode.Expanded)
                        visibleNode = GetLastNode(visibleNode);
                }
            }
            else
            {
                // The same rule among the top-level nodes, where the first root has no previous
                // node and gives null.
                TreeNodeAdvCollection parentNodeList = this.RootNodes;
                int indexOfNode = parentNodeList.IndexOf(node);
                if (indexOfNode > 0)
                {
                    for (int i = indexOfNode - 1; i >= 0 && visibleNode == null; i--)
                        if (parentNodeList[i].Height > 0)
                            visibleNode = parentNodeList[i];
                    if (visibleNode != null && visibleNode.Expanded)
                        visibleNode = GetLastNode(visibleNode);
                }
            }
            return visibleNode;
        }
        public TreeNodeAdv GetLastNode(TreeNodeAdv node)
        {
            // Returns the deepest last visible row under node. A collapsed visible node is its own
            // last row; otherwise the search descends into the last child with non-zero height.
            if (!node.Expanded && node.Height > 0)
            {
                return node;
            }
            List<TreeNodeAdv> nodeList = node.Nodes.Cast<TreeNodeAdv>().ToList();
            TreeNodeAdv lastNode = nodeList.LastOrDefault();
            if (lastNode != null && lastNode.Height == 0)
            {
                lastNode = null;
                for (int i = nodeList.Count - 1; i >= 0; i--)
                {
                    if (nodeList[i].Height > 0)
                    {
                        lastNode = nodeList[i];
                        break;
                    }
                }
            }
            // With no visible child left, the node itself is the last row.
            if (lastNode == null && node.Height > 0)
            {
                return node;
            }
            else if (lastNode == null && node.Height <= 0)
                return node;
            return GetLastNode(lastNode);
        }

        /// <summary>
        /// To get the Node at specified index
        /// </summary>
        /// <param name="treeViewNodes"></param>
        /// <param name="index"></param>
        /// <returns></returns>

        public TreeNodeAdv GetNode(TreeNodeAdvCollection treeViewNodes, int index)
        {
            // Each zero-height node is skipped, each other node uses one row, and an expanded node
            // spans GetYAmountCache rows. For example, with roots A (collapsed), B (expanded, 3
            // rows) and C, index 2 becomes 1 after A; it falls inside B, becomes 0 for B's own
            // row, and gives B's first visible child. An index past all rows gives null.
            TreeNodeAdv curNode = null;
            foreach (TreeNodeAdv node in (treeViewNodes as ArrayList))
            {
                if (node.Height == 0)
                    continue;
                if (index <= 0 && node.Height > 0)
                {
                    curNode = node;
                    break;
                }
                if (node != null && node.Expanded)
                {
                    int nodeamount = node.GetYAmountCache();
                    if (index <= nodeamount - 1 && node.Height > 0)
                    {
                        // One row is taken off for the expanded node itself before searching its
                        // children.
                        --index;
                        curNode = GetNode(node.Nodes, index);
                        break;
                    }
                    index -= nodeamount;
                    continue;
                }
                --index;
            }
            return curNode;
        }

        /// <summary>
        /// This will return the next node of a given TreeNodeAdv
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>

        public TreeNodeAdv GetNext(TreeNodeAdv node)
        {
            // An expanded visible node moves to its first visible child. Otherwise the next
            // visible sibling is used, and with none left, GetNextNode climbs the ancestors.
            TreeNodeAdv returnNode = null;
            TreeNodeAdv parentNode;
            if (node.Expanded && node.Height > 0)
            {
                List<TreeNodeAdv> childNode = node.Nodes.Cast<TreeNodeAdv>().ToList();
                returnNode = childNode.FirstOrDefault();
                if (returnNode != null && returnNode.Height == 0)
                {
                    foreach (TreeNodeAdv n1 in childNode)
                    {
                        if (n1.Height > 0)
                        {
                            returnNode = n1;
                            break;
                        }
                    }
                }
            }

            if (returnNode != null && returnNode.Height > 0)
                return returnNode;

            parentNode = node.Parent;
            if (parentNode != null && parentNode.Height > 0)
            {
                returnNode = FindNode(parentNode.Nodes, node);
                if (returnNode == null)
                {
                    returnNode = GetNextNode(parentNode);
                }
            }
            else
            {
                // Top-level nodes and nodes under a zero-height parent look only at the following
                // roots.
                returnNode = FindNode(RootNodes, node);
            }

            return returnNode;
        }

        private TreeNodeAdv FindNode(TreeNodeAdvCollection nodes, TreeNodeAdv node)
        {
            // Scans forward from the entry after node and returns the first with non-zero height,
            // or null at the end.
            int nodeIndex = nodes.IndexOf(node) + 1;
            while (nodeIndex < nodes.Count)
            {
                if (nodes[nodeIndex].Height == 0)
                    nodeIndex++;
                else
                    return nodes[nodeIndex];
            }
            return null;
        }

        private TreeNodeAdv GetNextNode(TreeNodeAdv node)
        {
            TreeNodeAdv nextNode = null;
            TreeNodeAdv parentNode = node.Parent;

            // Climbs one level per pass, returning the first visible following sibling of an
            // ancestor. The climb stops at a zero-height node or parent. Only when the top is
            // reached are the roots after the topmost ancestor searched.
            while (node != null && parentNode != null && parentNode.Height > 0 && node.Height > 0)
            {
                nextNode = FindNode(parentNode.Nodes, node);
                if (nextNode != null && nextNode.Height > 0)
                {
                    return nextNode;
                }

                node = node.Parent;
                parentNode = parentNode.Parent;
            }
            if (parentNode == null)
                nextNode = FindNode(RootNodes, node);
            return nextNode;
        }
        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            // Only drops the reference to the roots; the nodes themselves are left as they are.
            RootNodes = null;
        }

        #endregion
    }
}
