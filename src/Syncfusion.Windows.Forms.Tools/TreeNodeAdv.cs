using System;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.WinForms.Core;
using Syncfusion.Windows.Forms.Enums;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A node of a <see cref="TreeViewAdv"/>: its text, its child nodes and whether they are shown.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public partial class TreeNodeAdv : IDisposable
    {
        #region Fields

        /// <summary>
        /// The node this one is a child of: the tree's <see cref="TreeViewAdv.Root"/> for a top-level node.
        /// </summary>
        internal TreeNodeAdv parent;

        /// <summary>
        /// The tree, set on its root node only.
        /// </summary>
        internal TreeViewAdv treeView;

        private readonly TreeNodeAdvCollection nodes;
        private string text = string.Empty;
        private bool expanded;
        private bool enabled = true;
        private BrushInfo background = new BrushInfo(Color.Empty);
        private VisualState visualState = VisualState.Normal;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a node without text.
        /// </summary>
        public TreeNodeAdv()
        {
            nodes = new TreeNodeAdvCollection(this);
        }

        /// <summary>
        /// Initializes a node with the text.
        /// </summary>
        public TreeNodeAdv(string text)
            : this()
        {
            this.text = text ?? string.Empty;
        }

        /// <summary>
        /// Initializes a node with the text and the child nodes.
        /// </summary>
        public TreeNodeAdv(string text, TreeNodeAdv[] children)
            : this(text)
        {
            nodes.AddRange(children);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text shown for the node.
        /// </summary>
        [DefaultValue("")]
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                Refresh();
            }
        }

        /// <summary>
        /// The child nodes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TreeNodeAdvCollection Nodes
        {
            get { return nodes; }
        }

        /// <summary>
        /// The node this one is a child of; null for a top-level node or a node outside a tree.
        /// </summary>
        [Browsable(false)]
        public TreeNodeAdv Parent
        {
            get { return parent != null && parent.treeView == null ? parent : null; }
        }

        /// <summary>
        /// The tree the node is in, or null.
        /// </summary>
        [Browsable(false)]
        public TreeViewAdv TreeView
        {
            get
            {
                TreeNodeAdv node = this;
                while (node.parent != null)
                {
                    node = node.parent;
                }
                return node.treeView;
            }
        }

        /// <summary>
        /// The depth of the node: 1 for a top-level node, 0 for the tree's root.
        /// </summary>
        [Browsable(false)]
        public int Level
        {
            get { return parent == null ? 0 : parent.Level + 1; }
        }

        /// <summary>
        /// Whether the child nodes are shown. Expanding or collapsing raises the tree's
        /// AfterExpand or AfterCollapse.
        /// </summary>
        [DefaultValue(false)]
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value)
                {
                    return;
                }
                expanded = value;
                TreeViewAdv tree = TreeView;
                if (tree != null)
                {
                    tree.OnNodeExpandedChanged(this);
                }
            }
        }

        /// <summary>
        /// Whether the user can select the node.
        /// </summary>
        [DefaultValue(true)]
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Refresh();
            }
        }

        /// <summary>
        /// The background the node's row is filled with; an empty colour leaves the tree's.
        /// </summary>
        public BrushInfo Background
        {
            get { return background; }
            set
            {
                background = value ?? new BrushInfo(Color.Empty);
                Refresh();
            }
        }

        /// <summary>
        /// The height of the node's row in the tree; 0 while the node is not in a tree.
        /// </summary>
        [Browsable(false)]
        public int Height
        {
            get
            {
                TreeViewAdv tree = TreeView;
                return tree != null ? tree.ItemHeight : 0;
            }
        }

        /// <summary>
        /// The row of the node in the tree's client area, or an empty rectangle while the node
        /// is not shown.
        /// </summary>
        [Browsable(false)]
        public Rectangle Bounds
        {
            get
            {
                TreeViewAdv tree = TreeView;
                return tree != null ? tree.GetNodeBounds(this) : Rectangle.Empty;
            }
        }

        /// <summary>
        /// The state the node is drawn in: hovered, selected or normal.
        /// </summary>
        internal VisualState TreeNodeAdvVisualState
        {
            get { return visualState; }
            set
            {
                if (visualState != value)
                {
                    visualState = value;
                    Refresh();
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// The number of rows the node takes in the tree: its own and those of its expanded children.
        /// </summary>
        internal int GetYAmountCache()
        {
            int amount = 1;
            if (expanded)
            {
                foreach (TreeNodeAdv child in nodes.nodeList)
                {
                    if (child.Height != 0)
                    {
                        amount += child.GetYAmountCache();
                    }
                }
            }
            return amount;
        }

        /// <summary>
        /// The deepest level among the node and its shown descendants.
        /// </summary>
        internal int GetMaxLevel()
        {
            int level = Level;
            if (expanded)
            {
                foreach (TreeNodeAdv child in nodes.nodeList)
                {
                    level = Math.Max(level, child.GetMaxLevel());
                }
            }
            return level;
        }

        private void Refresh()
        {
            TreeViewAdv tree = TreeView;
            if (tree != null)
            {
                tree.Invalidate();
            }
        }

        /// <summary>
        /// Disposes the child nodes and empties the node.
        /// </summary>
        public void Dispose()
        {
            foreach (TreeNodeAdv child in nodes.nodeList)
            {
                child.Dispose();
            }
            nodes.Clear();
        }

        public override string ToString()
        {
            return text;
        }

        #endregion
    }
}
