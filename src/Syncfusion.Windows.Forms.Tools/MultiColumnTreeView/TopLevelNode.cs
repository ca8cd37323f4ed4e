/*
 * Presents the tree's displayed nodes as a flat, row-indexed list that cannot be changed through
 * this class. Row i is the i-th visible node in depth-first order, descending only through
 * expanded nodes. The row count comes from each visible root's GetYAmountCache, and it is cached
 * together with the deepest level under one dirty flag: SetDirty raises the flag, and the next
 * read of Count or MaxLevel clears it. Row lookups go through a TreeNodesTraversalHelper that is
 * rebuilt whenever RootNodes is assigned. A one-row cursor lets sequential reads step with GetNext
 * or GetPrevious instead of walking from the roots.
 */
using Syncfusion.Windows.Forms.Tools.TreeNodeAdvHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    internal class TopLevelNode : IList<TreeNodeAdv>, IDisposable
    {
         private TreeNodesTraversalHelper helper;
        internal TopLevelNode(TreeNodeAdvCollection rootNodes)
        {
            this.RootNodes = rootNodes;
        }
        #region Public Members
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }
        /// <summary>
        /// Starts at -1, but it is never returned before GetCount fills it, because isDirty starts
        /// true.
        /// </summary>
        private int yAmountCache = -1;
        private bool isDirty = true;
        private int currentIndex = -1;
        private int maxLevel;
        public int Count
        {
            get
            {
                if (!isDirty)
                    return yAmountCache;
                // Both caches share isDirty, so a stale read refreshes the deepest level first and
                // then returns the fresh row count.
                GetMaxLevel();
                return GetCount();
            }
        }
        TreeNodeAdv currentnode;
        public TreeNodeAdv this[int index]
        {
            get
            {
                return GetNodeAt(index);
            }
            set
            {
                throw new NotSupportedException();
            }
        }
        #endregion

        #region Internal Members
        bool resetCache;
        /// <summary>
        /// When set, the next GetNodeAt discards its cursor, looks up from the roots, and clears
        /// the flag.
        /// </summary>
        internal bool ResetCache
        {
            get
            {
                return this.resetCache;
            }
            set
            {
                this.resetCache = value;
            }
        }
        TreeNodeAdvCollection _rootNodes;
        internal TreeNodeAdvCollection RootNodes
        {
            get
            {
                return this._rootNodes;
            }
            set
            {
                // Assigning RootNodes, including from the constructor, disposes the previous
                // traversal helper and builds a new one over the new collection.
                this._rootNodes = value;
                Initialize();
            }
        }
        internal int MaxLevel
        {
            get
            {
                if (!isDirty)
                    return maxLevel;
                GetCount();
                return GetMaxLevel();
            }
        }
        public void Insert(int index, TreeNodeAdv item)
        {
            throw new NotSupportedException();
        }
        public void RemoveAt(int index)
        {
            throw new NotSupportedException();
        }
        public IEnumerator<TreeNodeAdv> GetEnumerator()
        {
            return new TreeNodesEnumerator(this.RootNodes);
        }
        #endregion
        #region IList<TreeNodeAdv> Members

        public bool Remove(TreeNodeAdv item)
        {
            throw new NotSupportedException();
        }

        public void Add(TreeNodeAdv item)
        {
            throw new NotSupportedException();
        }

        public void Clear()
        {
            throw new NotSupportedException();
        }

        public void CopyTo(TreeNodeAdv[] array, int arrayIndex)
        {
            throw new NotSupportedException();
        }

        public bool Contains(TreeNodeAdv item)
        {
            // Root nodes are matched by membership in RootNodes alone. Deeper nodes are found only
            // by descending through expanded nodes, so a node under a collapsed ancestor yields
            // false.
            if (item.Parent == null)
                return this.RootNodes.Contains(item);
            else
                return FindNode(item, this.RootNodes);
        }

        public int IndexOf(TreeNodeAdv treeViewNode)
        {
            int index = 0;
            if (treeViewNode.Parent == null)
            {
                List<TreeNodeAdv> nodes = this.RootNodes.Cast<TreeNodeAdv>().ToList<TreeNodeAdv>();
                int inde = nodes.IndexOf(treeViewNode);
                if (inde == -1)
                    return -1;
                // For a root, the row is the total row count of the visible roots before it. With
                // roots A (GetYAmountCache 3), B hidden, and C, C is row 3.
                for (int i = 0; i < inde; i++)
                {
                    // An invisible earlier sibling adds no rows to the index.
                    if (nodes[i].Visible)
                        index += nodes[i].GetYAmountCache();
                }
                return index;
            }
            else
            {
                List<TreeNodeAdv> nodes = treeViewNode.Parent.Nodes.Cast<TreeNodeAdv>().ToList<TreeNodeAdv>();
                int inde = nodes.IndexOf(treeViewNode);
                // inde + 1 first counts the parent's own row plus one row per earlier sibling. The
                // loop then removes the row of each hidden sibling and adds the extra rows
                // (GetYAmountCache minus one) of each visible one. With parent P at row 4 and
                // siblings X (2 rows), Y hidden, then Z: Z gets 3 + 1 - 1 = 3, plus 4, giving row
                // 7.
                index += inde + 1;
                if (inde != 0)
                {
                    for (int i = 0; i < inde; i++)
                    {
                        if (!nodes[i].Visible)
                            index -= 1;
                        else
                            index += nodes[i].GetYAmountCache() - 1;
                    }
                }
            }
            // Recursion adds the parent's row, climbing until a root is reached.
            return index + this.IndexOf(treeViewNode.Parent);
        }

        #endregion

        #region Private Members
        private void Initialize()
        {
            if (helper != null)
                helper.Dispose();
            helper = new TreeNodesTraversalHelper(this.RootNodes);
        }

        private bool FindNode(TreeNodeAdv node,TreeNodeAdvCollection nodes)
        {
            foreach (TreeNodeAdv item in nodes)
            {
                if (item.Equals(node))
                    return true;
                if (item.Expanded && FindNode(node, item.Nodes))
                    return true;
            }
            return false;
        }

        private TreeNodeAdv GetNodeAt(int index)
        {
            TreeNodeAdv node = null;
            // An out-of-range index returns null, and so does any index when Count is 0; reading
            // Count here also refreshes stale caches.
            if (index < 0 || index >= Count)
                return node;
            if (ResetCache)
            {
                currentIndex = -2;
                currentnode = null;
                ResetCache = false;
            }
            // The cursor is used only while the cached node is visible and is not on the last row.
            // A repeat of the same index reuses the cached node, and a request for the
            // neighbouring row is a single step from it; any other request falls through to a full
            // lookup from the roots.
            if (currentnode != null && currentIndex < (Count - 1))
            {
                if (index == currentIndex && currentnode.Visible)
                    node = currentnode;
                else if (index == (currentIndex - 1) && currentnode.Visible)
                    node = helper.GetPrevious(currentnode);
                else if (index == (currentIndex + 1) && currentnode.Visible)
                    node = helper.GetNext(currentnode);
            }
            if (node == null)
                node = helper.GetNode(this.RootNodes, index);
            currentnode = node;
            currentIndex = index;
            return node;
        }
        internal void SetDirty()
        {
            // Callers raise this after the tree's shape changes; until they do, Count and MaxLevel
            // keep returning their cached values.
            if (!isDirty)
                isDirty = true;
        }

        #endregion

        #region Find Node

        internal int IndexOf(object record)
        {
            // Accepts either a node or a value matched against node Text, and returns -1 when
            // nothing matches.
            int index = -1;
            TreeNodeAdv node = record as TreeNodeAdv;
            if (node == null)
                node = this.GetNode(record);
            if (node != null)
                index = IndexOf(node);
            return index;
        }

        internal TreeNodeAdv GetNode(object data)
        {
            return GetVisibleNode(this.RootNodes, data);
        }

        internal int GetCount()
        {
           int count = 0;
            if (this.RootNodes != null)
            {
                // Reads the collection's nodeList directly. Hidden roots add no rows, and null
                // RootNodes gives 0.
                foreach (TreeNodeAdv node in this.RootNodes.nodeList)
                {
                    if (node.Visible)
                        count += node.GetYAmountCache();
                }
            }
            yAmountCache = count;
            isDirty = false;
            return count;
        }
        internal TreeNodeAdv GetRootNode(TreeNodeAdv node, ref List<TreeNodeAdv> changedNodes)
        {
            // Appends every ancestor to changedNodes, nearest first.
            if (node.Parent != null)
            {
                changedNodes.Add(node.Parent);
                return GetRootNode(node.Parent, ref changedNodes);
            }
            else
                return node.Parent;
        }
        internal int GetMaxLevel()
        {
            int maxLevel = 0;
            if (this.RootNodes != null)
            {
                // When no root is expanded, the level stays 0 without asking any node.
                if (this.RootNodes.nodeList.Any<TreeNodeAdv>(n => n.Expanded))
                {
                    foreach (TreeNodeAdv node in this.RootNodes.nodeList)
                    {
                        if (node.Visible)
                        {
                            int level = node.GetMaxLevel();
                            if (level > maxLevel)
                                maxLevel = level;
                        }
                    }
                }
            }
            this.maxLevel = maxLevel;
            isDirty = false;
            return maxLevel;
        }
        internal TreeNodeAdv GetVisibleNode(TreeNodeAdvCollection nodes, object data)
        {
            // A node passed as data is returned as is, even if it is not in nodes. Otherwise the
            // search is depth-first through expanded nodes and stops at the first node whose Text
            // equals data.
            TreeNodeAdv outerNode = data as TreeNodeAdv;
            if (outerNode != null)
                return outerNode;
            foreach (TreeNodeAdv node in nodes)
            {
                if (node.Text.Equals(data))
                {
                    outerNode = node;
                    break;
                }
                if (node.Expanded)
                    outerNode = GetVisibleNode(node.Nodes, data);
                if (outerNode != null)
                    break;
            }
            return outerNode;
        }
        #endregion

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new TreeNodesEnumerator(this.RootNodes); 
        }
        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            this.currentnode = null;
            if (this.helper != null)
            {
                this.helper.Dispose();
                this.helper = null;
            }
            if (this.RootNodes != null)
            {
                // Clear empties the same collection object that was passed in at construction, so
                // every holder of that collection sees it empty.
                this.RootNodes.Clear();
                this.RootNodes = null;
            }
        }

        #endregion
    }
}
