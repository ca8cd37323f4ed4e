using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The child nodes of a <see cref="TreeNodeAdv"/>. A node added to the collection of an owner
    /// becomes that owner's child (and leaves the collection it was in); a collection without an
    /// owner, such as <see cref="TreeViewAdv.SelectedNodes"/>, only lists nodes.
    /// </summary>
    public class TreeNodeAdvCollection : ArrayList
    {
        private readonly TreeNodeAdv owner;

        /// <summary>
        /// Initializes a collection that only lists nodes.
        /// </summary>
        public TreeNodeAdvCollection()
        {
        }

        /// <summary>
        /// Initializes the collection of the children of the owner.
        /// </summary>
        public TreeNodeAdvCollection(TreeNodeAdv owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The nodes of the collection, in order.
        /// </summary>
        internal IEnumerable<TreeNodeAdv> nodeList
        {
            get { return this.Cast<TreeNodeAdv>(); }
        }

        /// <summary>
        /// The node at the index.
        /// </summary>
        public new TreeNodeAdv this[int index]
        {
            get { return (TreeNodeAdv)base[index]; }
            set
            {
                TreeNodeAdv old = (TreeNodeAdv)base[index];
                Release(old);
                Adopt(value);
                base[index] = value;
                Changed();
            }
        }

        /// <summary>
        /// Adds the node at the end and returns its index.
        /// </summary>
        public int Add(TreeNodeAdv node)
        {
            return Add((object)node);
        }

        /// <summary>
        /// Adds the nodes at the end.
        /// </summary>
        public void AddRange(TreeNodeAdv[] nodes)
        {
            foreach (TreeNodeAdv node in nodes)
            {
                Add(node);
            }
        }

        public override int Add(object value)
        {
            TreeNodeAdv node = Check(value);
            Adopt(node);
            int index = base.Add(node);
            Changed();
            return index;
        }

        public override void Insert(int index, object value)
        {
            TreeNodeAdv node = Check(value);
            Adopt(node);
            base.Insert(index, node);
            Changed();
        }

        public override void Remove(object obj)
        {
            int index = IndexOf(obj);
            if (index >= 0)
            {
                RemoveAt(index);
            }
        }

        public override void RemoveAt(int index)
        {
            TreeNodeAdv node = this[index];
            base.RemoveAt(index);
            Release(node);
            Changed();
        }

        public override void Clear()
        {
            TreeNodeAdv[] nodes = nodeList.ToArray();
            base.Clear();
            foreach (TreeNodeAdv node in nodes)
            {
                Release(node);
            }
            Changed();
        }

        private static TreeNodeAdv Check(object value)
        {
            TreeNodeAdv node = value as TreeNodeAdv;
            if (node == null)
            {
                throw new ArgumentException("Only TreeNodeAdv objects can be added.", "value");
            }
            return node;
        }

        /// <summary>
        /// Makes the node a child of the owner, taking it out of the collection it was in.
        /// </summary>
        private void Adopt(TreeNodeAdv node)
        {
            if (owner == null)
            {
                return;
            }
            if (node.parent != null && node.parent != owner)
            {
                node.parent.Nodes.Remove(node);
            }
            node.parent = owner;
        }

        private void Release(TreeNodeAdv node)
        {
            if (owner != null && node != null && node.parent == owner && !Contains(node))
            {
                TreeViewAdv tree = node.TreeView;
                node.parent = null;
                if (tree != null)
                {
                    tree.OnNodeRemoved(node);
                }
            }
        }

        private void Changed()
        {
            if (owner != null)
            {
                TreeViewAdv tree = owner.TreeView;
                if (tree != null)
                {
                    tree.OnNodesChanged();
                }
            }
        }
    }
}
