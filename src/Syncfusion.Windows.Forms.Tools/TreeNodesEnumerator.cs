using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Yields visible nodes in row order. It starts at the first root and steps with
    /// TreeNodesTraversalHelper.GetNext, so children of collapsed nodes are not visited.
    /// </summary>
    internal class TreeNodesEnumerator : IEnumerator<TreeNodeAdv>, IDisposable
    {
        TreeNodeAdvCollection rootNodes;
        TreeNodesTraversalHelper Helper = null;
        TreeNodeAdv current = null;
        /// <summary>
        /// The node the next MoveNext will yield. Null ends the enumeration.
        /// </summary>
        TreeNodeAdv next = null;

        internal TreeNodesEnumerator(TreeNodeAdvCollection nodes)
        {
            this.RootNodes = nodes;
            this.Helper = new TreeNodesTraversalHelper(this.RootNodes);
            // An empty root collection yields nothing.
            if (nodes.Count == 0)
            {
                next = null;
                return;
            }
            // Begins at the first root node whatever its Height.
            next = nodes.Cast<TreeNodeAdv>().ToList().FirstOrDefault();
        }
        internal TreeNodeAdvCollection RootNodes
        {
            get { return this.rootNodes; }
            private set { rootNodes = value; }
        }

        #region Current
        public TreeNodeAdv Current
        {
            get { return ((this as IEnumerator).Current as TreeNodeAdv); }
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
            if (isDisposing)
            {
                Helper.Dispose();
                Helper = null;
                current = null;
                RootNodes = null;
            }
        }

        #endregion

        #region IEnumerator Members

        object System.Collections.IEnumerator.Current
        {
            get { return current; }
        }

        public bool MoveNext()
        {
            if (next == null)
                return false;
            current = next;
            // The successor is computed one step ahead, so Current remains valid after the call.
            next = Helper.GetNext(next);
            return true;
        }

        public void Reset()
        {
            next = (RootNodes[0]);
            current = null;
        }

        #endregion
    }
}
