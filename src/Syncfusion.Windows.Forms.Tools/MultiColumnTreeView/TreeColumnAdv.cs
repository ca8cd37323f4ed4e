using System;
using System.Collections;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// A column of a <see cref="MultiColumnTreeView"/>: its header text and width. The first column
    /// shows the tree of nodes; a later one shows, for each node, the value of the bound row's
    /// column of the same name, or else the node's sub-item of that column.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeColumnAdv : Component
    {
        private string text = string.Empty;
        private int width = 100;
        internal TreeColumnAdvCollection collection;

        public TreeColumnAdv()
        {
        }

        public TreeColumnAdv(string text)
        {
            this.text = text ?? string.Empty;
        }

        /// <summary>
        /// The header text; for a bound tree also the name of the column whose values it shows.
        /// </summary>
        [DefaultValue("")]
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                Changed();
            }
        }

        /// <summary>
        /// The width of the column in pixels.
        /// </summary>
        [DefaultValue(100)]
        public int Width
        {
            get { return width; }
            set
            {
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException("value");
                }
                width = value;
                Changed();
            }
        }

        private void Changed()
        {
            if (collection != null && collection.owner != null)
            {
                collection.owner.Invalidate();
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// The columns of a <see cref="MultiColumnTreeView"/>, in the order they are shown.
    /// </summary>
    public class TreeColumnAdvCollection : CollectionBase
    {
        internal readonly MultiColumnTreeView owner;

        public TreeColumnAdvCollection()
        {
        }

        public TreeColumnAdvCollection(MultiColumnTreeView owner)
        {
            this.owner = owner;
        }

        public TreeColumnAdv this[int index]
        {
            get { return (TreeColumnAdv)List[index]; }
        }

        public int Add(TreeColumnAdv column)
        {
            return List.Add(column);
        }

        public void AddRange(TreeColumnAdv[] columns)
        {
            foreach (TreeColumnAdv column in columns)
            {
                Add(column);
            }
        }

        public int IndexOf(TreeColumnAdv column)
        {
            return List.IndexOf(column);
        }

        protected override void OnValidate(object value)
        {
            if (!(value is TreeColumnAdv))
            {
                throw new ArgumentException("Only TreeColumnAdv objects can be added.", "value");
            }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((TreeColumnAdv)value).collection = this;
            Changed();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((TreeColumnAdv)value).collection = null;
            Changed();
        }

        protected override void OnClearComplete()
        {
            Changed();
        }

        private void Changed()
        {
            if (owner != null)
            {
                owner.OnColumnsChanged();
            }
        }
    }
}
