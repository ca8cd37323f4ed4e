using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A page of a <see cref="TabControlAdv"/>: its tab shows the page's text and image, and a
    /// click on the tab shows the page.
    /// </summary>
    [ToolboxItem(false)]
    public class TabPageAdv : Panel, ITabData
    {
        private Image image;
        private bool tabVisible = true;
        private bool useActiveTabColor = true;
        private Color tabBackColor = Color.Empty;

        /// <summary>
        /// Initializes a page without text.
        /// </summary>
        public TabPageAdv()
        {
            Visible = false;
        }

        /// <summary>
        /// Initializes a page with the text of its tab.
        /// </summary>
        public TabPageAdv(string text)
            : this()
        {
            Text = text;
        }

        /// <summary>
        /// The text of the page's tab.
        /// </summary>
        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                OnTabChanged();
            }
        }

        /// <summary>
        /// The image of the page's tab.
        /// </summary>
        [Category("Appearance"), DefaultValue(null)]
        public Image Image
        {
            get { return image; }
            set
            {
                image = value;
                OnTabChanged();
            }
        }

        /// <summary>
        /// Whether the page's tab shows in the tab panel.
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool TabVisible
        {
            get { return tabVisible; }
            set
            {
                tabVisible = value;
                OnTabChanged();
            }
        }

        /// <summary>
        /// Whether the tab takes the control's active or inactive tab colour; otherwise
        /// <see cref="TabBackColor"/>.
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool UseActiveTabColor
        {
            get { return useActiveTabColor; }
            set
            {
                useActiveTabColor = value;
                OnTabChanged();
            }
        }

        /// <summary>
        /// The tab's own background colour.
        /// </summary>
        [Category("Appearance")]
        public Color TabBackColor
        {
            get { return tabBackColor; }
            set
            {
                tabBackColor = value;
                OnTabChanged();
            }
        }

        /// <summary>
        /// The accessible object of the tab control the page's tab is on.
        /// </summary>
        internal AccessibleObject AccesibleObject
        {
            get { return Parent != null ? Parent.AccessibilityObject : null; }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            OnTabChanged();
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new TabPageAdvClientAccessibleObject(this);
        }

        private void OnTabChanged()
        {
            TabControlAdv control = Parent as TabControlAdv;
            if (control != null)
            {
                control.UpdateTabPosition();
            }
        }
    }

    /// <summary>
    /// The pages of a <see cref="TabControlAdv"/>, in the order of their tabs; adding a page makes
    /// it a child of the control.
    /// </summary>
    public class TabPageAdvCollection : IList
    {
        private readonly TabControlAdv owner;
        private readonly List<TabPageAdv> pages = new List<TabPageAdv>();

        internal TabPageAdvCollection(TabControlAdv owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// The pages as a list, kept in step with the control's children.
        /// </summary>
        internal List<TabPageAdv> List
        {
            get { return pages; }
        }

        public TabPageAdv this[int index]
        {
            get { return pages[index]; }
        }

        object IList.this[int index]
        {
            get { return pages[index]; }
            set { throw new NotSupportedException(); }
        }

        public int Count
        {
            get { return pages.Count; }
        }

        public void Add(TabPageAdv page)
        {
            owner.Controls.Add(page);
        }

        public void AddRange(TabPageAdv[] newPages)
        {
            foreach (TabPageAdv page in newPages)
            {
                Add(page);
            }
        }

        public void Remove(TabPageAdv page)
        {
            owner.Controls.Remove(page);
        }

        public void RemoveAt(int index)
        {
            owner.Controls.Remove(pages[index]);
        }

        public void Clear()
        {
            foreach (TabPageAdv page in pages.ToArray())
            {
                owner.Controls.Remove(page);
            }
        }

        public bool Contains(TabPageAdv page)
        {
            return pages.Contains(page);
        }

        public int IndexOf(TabPageAdv page)
        {
            return pages.IndexOf(page);
        }

        int IList.Add(object value)
        {
            Add((TabPageAdv)value);
            return IndexOf((TabPageAdv)value);
        }

        bool IList.Contains(object value)
        {
            return pages.Contains(value as TabPageAdv);
        }

        int IList.IndexOf(object value)
        {
            return pages.IndexOf(value as TabPageAdv);
        }

        void IList.Insert(int index, object value)
        {
            throw new NotSupportedException();
        }

        void IList.Remove(object value)
        {
            Remove((TabPageAdv)value);
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        bool IList.IsReadOnly
        {
            get { return false; }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            ((ICollection)pages).CopyTo(array, index);
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        public IEnumerator GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }
}
