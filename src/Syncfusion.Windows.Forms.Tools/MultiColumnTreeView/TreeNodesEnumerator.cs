using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// Exposes an enumerator that can be used to iterate through TreeNodeAdv references.
    /// </summary>
    internal class TreeNodesEnumerator : IEnumerator<TreeNodeAdv>
    {
        /// <summary>
        /// Walks the visible nodes in display order, starting at the first root node and stepping
        /// with the traversal helper.
        /// </summary>
        TreeNodeAdvCollection rootNodes;
        TreeNodesTraversalHelper Helper;
        TreeNodeAdv current;
        TreeNodeAdv next;

        internal TreeNodesEnumerator(TreeNodeAdvCollection nodes)
        {
            this.RootNodes = nodes;
            this.Helper = new TreeNodesTraversalHelper(this.RootNodes);
            if (nodes.Count == 0)
            {
                next = null;
                return;
            }
            // The first root node is taken even when it is hidden; traversal only skips hidden
            // nodes from the second step on.
            next = ((TreeNodeAdvCollection)nodes).Cast<TreeNodeAdv>().ToList<TreeNodeAdv>().FirstOrDefault();
        }

         /// <summary>
        /// Gets the current element in the collection.
        /// </summary>
        /// <returns>Current element in the collection.</returns>
        /// <value>The current.</value>
        public TreeNodeAdv Current
        {
             // Typecast the Current object to TreeNodeAdv
            get { return (TreeNodeAdv)((IEnumerator)this).Current; }
        }

        /// <summary>
        /// Releases all managed resources excessed by TreeNodes enumerator.
        /// </summary>
        /// <param name="isDisposing">if set to <c>true</c> [is disposing].</param>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
            {
                this.Helper.Dispose();
                this.Helper = null;
                this.current = null;
                this.RootNodes = null;
            }
        }
        /// <summary>
        /// Gets the current object in the collection
        /// </summary>
        /// <value>The object.</value>
        object IEnumerator.Current
        {
            get { return current; }
        }

        /// <summary>
        /// Advances the dummy object to the next element of the tree.
        /// </summary>
        public bool MoveNext()
        {
            // Current changes only when a step succeeds; at the end it keeps the last node
            // returned.
            if (next == null)
                return false;
            else
                current = next;
            // The next node is found ahead of time, so collapsing or expanding the current node
            // after MoveNext does not change which node comes next.
            next = this.Helper.GetNext(next);
            return true;
        }
        /// <summary>
        /// Resets the tree enumerator to the first object in the collection.
        /// </summary>
        public void Reset()
        {
            next = RootNodes.Count == 0 ? null : RootNodes[0];
            current = null;
        }

        /// <summary>
        /// Gets the root nodes.
        /// </summary>
        /// <value>The root nodes.</value>
		internal TreeNodeAdvCollection RootNodes
        {
            get
            {
                return this.rootNodes;
            }
            private set
            {
                this.rootNodes = value;
            }
        }
		#region IDisposable Members
        /// <summary>
        /// Releases all resources used by collection
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
