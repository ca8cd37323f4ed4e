using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// One link of an <see cref="XPTaskBarBox"/>: an image and a text; a click on it raises the
    /// box's <see cref="XPTaskBarBox.ItemClick"/> unless it is disabled.
    /// </summary>
    [ToolboxItem(false)]
    public class XPTaskBarItem : Component
    {
        private string text = string.Empty;
        private Image image;
        private bool enabled = true;
        private bool visible = true;

        public XPTaskBarItem()
        {
        }

        public XPTaskBarItem(string text)
            : this(text, null)
        {
        }

        public XPTaskBarItem(string text, Image image)
        {
            this.text = text ?? string.Empty;
            this.image = image;
        }

        /// <summary>
        /// Gets the box the item is in.
        /// </summary>
        [Browsable(false)]
        public XPTaskBarBox Owner { get; internal set; }

        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                Changed();
            }
        }

        [DefaultValue(null)]
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                Changed();
            }
        }

        [DefaultValue(true)]
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Changed();
            }
        }

        /// <summary>
        /// Gets or sets whether the item takes a row of its box; a hidden item takes none.
        /// </summary>
        [DefaultValue(true)]
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        [DefaultValue(null)]
        public object Tag { get; set; }

        /// <summary>
        /// Gets the item's row in its box, in the box's client coordinates (empty while hidden or
        /// collapsed).
        /// </summary>
        [Browsable(false)]
        public Rectangle Bounds { get; internal set; }

        private void Changed()
        {
            if (Owner != null)
            {
                Owner.RefreshLayout();
            }
        }

        public override string ToString()
        {
            return text;
        }
    }

    /// <summary>
    /// The items of an <see cref="XPTaskBarBox"/>, in their order from the top.
    /// </summary>
    public class XPTaskBarItemCollection : CollectionBase
    {
        private readonly XPTaskBarBox owner;

        public XPTaskBarItemCollection(XPTaskBarBox owner)
        {
            this.owner = owner;
        }

        public XPTaskBarItem this[int index]
        {
            get { return (XPTaskBarItem)List[index]; }
        }

        public int Add(XPTaskBarItem item)
        {
            return List.Add(item);
        }

        public XPTaskBarItem Add(string text)
        {
            XPTaskBarItem item = new XPTaskBarItem(text);
            List.Add(item);
            return item;
        }

        public void AddRange(XPTaskBarItem[] items)
        {
            foreach (XPTaskBarItem item in items)
            {
                List.Add(item);
            }
        }

        public void Insert(int index, XPTaskBarItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(XPTaskBarItem item)
        {
            List.Remove(item);
        }

        public int IndexOf(XPTaskBarItem item)
        {
            return List.IndexOf(item);
        }

        public bool Contains(XPTaskBarItem item)
        {
            return List.Contains(item);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((XPTaskBarItem)value).Owner = owner;
            owner.RefreshLayout();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((XPTaskBarItem)value).Owner = null;
            owner.RefreshLayout();
        }

        protected override void OnClear()
        {
            foreach (XPTaskBarItem item in List)
            {
                item.Owner = null;
            }
        }

        protected override void OnClearComplete()
        {
            owner.RefreshLayout();
        }
    }
}
