/*
 * Presents the visible rows of a TreeNodeAdv hierarchy as a read-only list indexed by row.
 * Collapsed branches contribute only their own row, and zero-height nodes contribute none. Count
 * adds up each root's GetYAmountCache, and Count and MaxLevel are cached together until SetDirty
 * is called. The indexer goes through GetNodeAt, which remembers the last node and row so that
 * neighbouring rows are reached with one TreeNodesTraversalHelper step. IndexOf maps a node back
 * to its row. The list-changing members throw NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class TopLevelNode : IList<TreeNodeAdv>,IDisposable
    {
        #region TreeNodesTraversalHelper
        /// <summary>
        /// Traversal helper bound to the same RootNodes; Initialize replaces it whenever RootNodes
        /// is set.
        /// </summary>
        internal TreeNodesTraversalHelper helper;
        #endregion
        #region Internal TreeNodeAdvCollection properties

        #region RootNodes
        private TreeNodeAdvCollection _rootNodes;
        int maxLevel;
        /// <summary>
        /// When set, the next GetNodeAt forgets the remembered node and row before looking up.
        /// </summary>
        internal bool resetCache = false;
        /// <summary>
        /// Last node returned by GetNodeAt, together with its row in currentIndex.
        /// </summary>
        internal TreeNodeAdv currentnode;
        int currentIndex = -1;
        /// <summary>
        /// A single flag guards both yAmountCache and maxLevel, and GetCount and GetMaxLevel each
        /// clear it.
        /// </summary>
        bool isDirty = true;
        int yAmountCache = -1;

        internal TopLevelNode(TreeNodeAdvCollection rootNodes)
        {
            this.RootNodes = rootNodes;
        }

        internal bool ResetCache
        {
            get { return resetCache; }
            set { resetCache = value; }
        }
        internal TreeNodeAdvCollection RootNodes
        {
            get { return _rootNodes; }
            set
            {
                _rootNodes = value;
                // Setting the roots disposes the old helper and builds a new one, so the helper
                // never walks a stale collection.
                this.Initialize();
            }
        }
        #endregion
        #endregion

        #region TopLevelNode Overriden Properties
        public bool IsReadOnly
        {
            get { return false; }
        }

        public int Count
        {
            get 
            {
                if (!this.isDirty)
                    return yAmountCache;

                // Both values are recomputed because either computation clears isDirty; refreshing
                // only one would leave the other stale but treated as current.
                GetMaxLevel();
                return GetCount();
            }
        }

        internal int MaxLevel
        {
            get
            {
                if (!this.isDirty)
                    return maxLevel;

                GetCount();
                return GetMaxLevel();
            }
        }

        public TreeNodeAdv this[int index]
        {
            get
            {
                return GetNodeAt(index);
            }
            set
            {
                throw (new NotSupportedException());
            }
        }

        /// <summary>
        /// Must be called after any change to expansion, heights or nodes; until then Count and
        /// MaxLevel return cached values.
        /// </summary>
        internal void SetDirty()
        {
            if (!this.isDirty)
                this.isDirty = true;
        }


        #endregion
        #region TopLevelNode Overriden Methods
        /// <summary>
        /// Not used in TreeViewAdv
        /// </summary>
        public void Insert(int index, TreeNodeAdv item)
        {
            throw (new NotSupportedException());
        }
        /// <summary>
        /// Not used in TreeViewAdv
        /// </summary>
        public void RemoveAt(int index)
        {
            throw (new NotSupportedException());
        }

        public IEnumerator<TreeNodeAdv> GetEnumerator()
        {
            return (new TreeNodesEnumerator(this.RootNodes));
        }

        /// <summary>
        /// Not used in TreeViewAdv
        /// </summary>
        public bool Remove(TreeNodeAdv item)
        {
            throw (new NotSupportedException());
        }
        /// <summary>
        /// Not used in TreeViewAdv
        /// </summary>
        public void Add(TreeNodeAdv item)
        {
            throw (new NotSupportedException());
        }
        /// <summary>
        /// Not used in TreeViewAdv
        /// </summary>
        public void Clear()
        {
            throw (new NotSupportedException());
        }
        /// <summary>
        /// Returns true if given node exist in RootNodes collection
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool Contains(TreeNodeAdv item)
        {
            // Root nodes are checked directly. Deeper nodes are searched only through expanded
            // branches, so a node under a collapsed parent is reported as absent.
            if (item.Parent == null)
                return (this.RootNodes.Contains(item));
            return FindNode(item, this.RootNodes);
        }
        /// <summary>
        /// Not used in TreeViewAdv
        /// </summary>
        public void CopyTo(TreeNodeAdv[] array, int arrayIndex)
        {
            throw (new NotSupportedException());
        }

        /// <summary>
        /// Returns the index of given Node
        /// </summary>
        /// <param name="treeViewNode"></param>
        /// <returns></returns>
        public int IndexOf(TreeNodeAdv treeViewNode)
        {
            // A root's row is the sum of the row counts of earlier visible roots. A child's row is
            // its sibling position plus one for the parent row, plus the extra rows of earlier
            // siblings' expanded descendants, plus the parent's own row found recursively. For
            // example, with the parent on row 3, a first sibling spanning 4 rows and a second
            // spanning 1, the third child gets 2+1+3+0+3 = 9.
            int index = 0;
            if (treeViewNode.Parent == null)
            {
                List<TreeNodeAdv> list = this.RootNodes.Cast<TreeNodeAdv>().ToList();
                int rootNode = list.IndexOf(treeViewNode);

                if (rootNode == -1)
                    return -1;


                for (int i = 0; i < rootNode; i++)
                {
                    if (list[i].Height == 0)
                        continue;
                    else
                        index += list[i].GetYAmountCache();

                }
                return index;
            }

            List<TreeNodeAdv> innerList = treeViewNode.Parent.Nodes.Cast<TreeNodeAdv>().ToList();
            int indexnode = innerList.IndexOf(treeViewNode);
            index += (indexnode + 1);
            if (indexnode != 0)
            {
                for (int i = 0; i < indexnode; i++)
                {
                    if (innerList[i].Height == 0)
                        index--;
                    else
                        index += innerList[i].GetYAmountCache() - 1;
                }
            }
            return index + IndexOf(treeViewNode.Parent);
        }
        /// <summary>
        /// A non-node record is resolved by text through GetNode. The result is -1 when no node is
        /// found.
        /// </summary>
        internal int IndexOf(Object record)
        {
            int index = -1;
            TreeNodeAdv node = record as TreeNodeAdv;
            if (node == null)
            {
                node = GetNode(record);
            }
            if (node != null)
            {
                index = IndexOf(node);
            }

            return index;
        }
        #endregion
        #region Internal Methods

        /// <summary> 
        /// Returns the node specified by given node
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        internal TreeNodeAdv GetNode(object data)
        {
            return GetVisibleNode(this.RootNodes, data);
        }

        /// <summary>
        /// Rows of zero-height roots are skipped. The total is stored as the cached Count and the
        /// dirty flag is cleared.
        /// </summary>
        internal int GetCount()
        {
            int count = 0;
            if (this.RootNodes != null)
            {
                foreach (TreeNodeAdv node in this.RootNodes.nodeList)
                {
                    if (node.Height != 0)
                        count += node.GetYAmountCache();
                }
            }
            yAmountCache = count;
            this.isDirty = false;
            return count;
        }

        /// <summary>
        /// Adds each ancestor of node to changedNodes, nearest parent first, up to the top-level
        /// node.
        /// </summary>
        internal TreeNodeAdv GetRootNode(TreeNodeAdv node,ref List<TreeNodeAdv> changedNodes)
        {
            if (node.Parent != null)
            {                
                changedNodes.Add(node.Parent);
                return GetRootNode(node.Parent,ref changedNodes);
            }
            return node.Parent;
        }

        /// <summary>
        /// Stays 0 unless at least one root is expanded; otherwise it is the largest GetMaxLevel
        /// among the visible roots. The result is cached.
        /// </summary>
        internal int GetMaxLevel()
        {
            int levelcount = 0;
            if (this.RootNodes != null)
            {
                if (this.RootNodes.nodeList.Any(n => n.Expanded))
                {
                    foreach (TreeNodeAdv node in this.RootNodes.nodeList)
                    {
                        if (node.Height != 0)
                        {
                            int maximumLevel = node.GetMaxLevel();
                            if (maximumLevel > levelcount)
                                levelcount = maximumLevel;
                        }
                    }
                }
            }
            maxLevel = levelcount;
            this.isDirty = false;
            return levelcount;
        }

        /// <summary>
        /// A TreeNodeAdv argument is returned as is. Any other value is matched against node Text
        /// with string.Equals, so only an equal string matches. The search is depth-first through
        /// expanded branches and returns the first match in display order.
        /// </summary>
        internal TreeNodeAdv GetVisibleNode(TreeNodeAdvCollection nodes, Object data)
        {
            TreeNodeAdv nodeToBeFound = data as TreeNodeAdv;
            if (nodeToBeFound != null)
                return nodeToBeFound;

            foreach (TreeNodeAdv node in nodes)
            {
                if (node.Text.Equals(data))
                {
                    nodeToBeFound = node;
                    break;
                }
                else if (node.Expanded)
                    nodeToBeFound = GetVisibleNode(node.Nodes, data);
                if (nodeToBeFound != null)
                    break;
            }
            return nodeToBeFound;
        }
        #endregion
        #region Private Methods

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return new TreeNodesEnumerator(this.RootNodes);
        }
        private void Initialize()
        {
            if (helper != null)
                helper.Dispose();
            helper = new TreeNodesTraversalHelper(this.RootNodes);
        }

        /// <summary>
        /// Recursive search that descends only into expanded nodes.
        /// </summary>
        private bool FindNode(TreeNodeAdv node, TreeNodeAdvCollection nodes)
        {
            foreach (TreeNodeAdv rootNode in nodes)
            {
                if (rootNode.Equals(node))
                    return true;

                else if (rootNode.Expanded && FindNode(node, rootNode.Nodes))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the Node at specified index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private TreeNodeAdv GetNodeAt(int index)
        {
            TreeNodeAdv node = null;
            // Rows outside 0 to Count-1 give null.
            if (!(index >= 0 && index < Count))
                return node;

            if (this.ResetCache)
            {
                // Clearing currentnode makes the shortcut below skip, so the next lookup walks
                // from the roots.
                currentIndex = -2;
                currentnode = null;
                this.ResetCache = false;
            }
            // Shortcut for the same row, the previous row or the next row, e.g. reading rows 5, 6,
            // 7 in turn costs one GetNext each. It is skipped when the remembered row is the last
            // one or the node has zero height.
            if (currentnode != null && currentIndex < Count - 1)
            {
                if (index == currentIndex && currentnode.Height > 0)
                    node = currentnode;
                else if (index == currentIndex - 1 && currentnode.Height > 0)
                    node = helper.GetPrevious(currentnode);
                else if (index == (currentIndex + 1) && currentnode.Height > 0)
                    node = helper.GetNext(currentnode);
            }
            if (node == null)
                node = helper.GetNode(this.RootNodes, index);

            currentnode = node;
            currentIndex = index;
            return node;
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            // Disposes the helper and every root node, then empties the roots. Assigning null
            // through RootNodes runs Initialize again, leaving a new helper with no roots.
            this.currentnode = null;
            if (this.helper != null)
            {
                helper.Dispose();
                helper = null;
            }
            if (this.RootNodes != null)
            {
                foreach (TreeNodeAdv tnAdv in (this.RootNodes as ArrayList))
                    tnAdv.Dispose();
                this.RootNodes.Clear();
                this.RootNodes = null;
            }
        }
        #endregion   
    }
}
