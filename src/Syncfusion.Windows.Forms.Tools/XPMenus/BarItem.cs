using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// A command of the XP menus: a button of a tool bar or an entry of a menu. A click on it, or
    /// <see cref="PerformClick"/>, raises <see cref="Click"/>.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BarItem : Component
    {
        #region Fields

        /// <summary>
        /// The manager the item was added to, or null.
        /// </summary>
        internal BarManager barManager;

        private string text = string.Empty;
        private bool enabled = true;
        private bool visible = true;
        private bool isChecked;
        private ImageExt image;
        private XPToolBar xpToolBar;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes an item without text.
        /// </summary>
        public BarItem()
        {
        }

        /// <summary>
        /// Initializes an item with the text.
        /// </summary>
        public BarItem(string text)
        {
            this.text = text ?? string.Empty;
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs when the item is clicked.
        /// </summary>
        [Category("Action")]
        public event EventHandler Click;

        /// <summary>
        /// Occurs when a property that changes the item's look or size changed.
        /// </summary>
        internal event EventHandler Changed;

        #endregion

        #region Properties

        /// <summary>
        /// The text of the item; an ampersand marks the mnemonic.
        /// </summary>
        [Category("Appearance"), DefaultValue("")]
        public string Text
        {
            get { return text; }
            set
            {
                text = value ?? string.Empty;
                OnChanged();
            }
        }

        /// <summary>
        /// Whether the item can be clicked.
        /// </summary>
        [Category("Behavior"), DefaultValue(true)]
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Whether the item shows in its bars and menus.
        /// </summary>
        [Category("Behavior"), DefaultValue(true)]
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Whether the item shows as checked (pressed in a tool bar, ticked in a menu).
        /// </summary>
        [Category("Appearance"), DefaultValue(false)]
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The image shown beside the text.
        /// </summary>
        [Category("Appearance"), DefaultValue(null)]
        public ImageExt Image
        {
            get { return image; }
            set
            {
                image = value;
                OnChanged();
            }
        }

        /// <summary>
        /// The manager the item belongs to, or null for an item of a tool bar of its own.
        /// </summary>
        [Browsable(false)]
        public BarManager Manager
        {
            get { return barManager; }
        }

        /// <summary>
        /// The tool bar the item shows in, or null.
        /// </summary>
        [Browsable(false)]
        public XPToolBar XPToolBar
        {
            get { return xpToolBar; }
            internal set { xpToolBar = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises <see cref="Click"/> if the item is enabled.
        /// </summary>
        public void PerformClick()
        {
            if (enabled)
            {
                OnClick(EventArgs.Empty);
            }
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null)
            {
                Click(this, e);
            }
        }

        /// <summary>
        /// The size the item's image takes: the image's own, or 16 by 16 (32 by 32 for large
        /// icons) when it has none.
        /// </summary>
        internal Size GetImageSizeInternal(bool largeIcons)
        {
            if (image != null)
            {
                return image.GetImage().Size;
            }
            return largeIcons ? new Size(32, 32) : new Size(16, 16);
        }

        protected void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }

        public override string ToString()
        {
            return text;
        }

        #endregion
    }

    /// <summary>
    /// An item that opens a menu of its <see cref="Items"/>.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class ParentBarItem : BarItem
    {
        private readonly BarItems items;
        private readonly List<int> separatorIndices = new List<int>();

        /// <summary>
        /// Initializes an item without text.
        /// </summary>
        public ParentBarItem()
        {
            items = new BarItems(OnChanged);
        }

        /// <summary>
        /// Initializes an item with the text.
        /// </summary>
        public ParentBarItem(string text)
            : base(text)
        {
            items = new BarItems(OnChanged);
        }

        /// <summary>
        /// The items of the menu.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItems Items
        {
            get { return items; }
        }

        /// <summary>
        /// The indices of the items that begin a group: a separator is drawn before them.
        /// </summary>
        [Browsable(false)]
        public List<int> SeparatorIndices
        {
            get { return separatorIndices; }
        }

        /// <summary>
        /// Whether a separator is drawn before the item.
        /// </summary>
        public bool IsGroupBeginning(BarItem item)
        {
            int index = items.IndexOf(item);
            return index > 0 && separatorIndices.Contains(index);
        }
    }

    /// <summary>
    /// An item that only shows its text and image in a flat frame; it takes no clicks.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class StaticBarItem : BarItem
    {
        private Color flatBorderColor = SystemColors.ControlDark;

        /// <summary>
        /// The colour of the item's frame.
        /// </summary>
        [Category("Appearance")]
        public Color FlatBorderColor
        {
            get { return flatBorderColor; }
            set
            {
                flatBorderColor = value;
                OnChanged();
            }
        }
    }

    /// <summary>
    /// The items of a bar or of a parent item; a change of the list or of an item tells its owner.
    /// </summary>
    public class BarItems : Collection<BarItem>
    {
        private readonly Action changed;

        internal BarItems(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>
        /// Adds the items at the end.
        /// </summary>
        public void AddRange(BarItem[] barItems)
        {
            foreach (BarItem item in barItems)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, BarItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            base.InsertItem(index, item);
            item.Changed += OnItemChanged;
            changed();
        }

        protected override void SetItem(int index, BarItem item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }
            this[index].Changed -= OnItemChanged;
            base.SetItem(index, item);
            item.Changed += OnItemChanged;
            changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Changed -= OnItemChanged;
            base.RemoveItem(index);
            changed();
        }

        protected override void ClearItems()
        {
            foreach (BarItem item in this)
            {
                item.Changed -= OnItemChanged;
            }
            base.ClearItems();
            changed();
        }

        private void OnItemChanged(object sender, EventArgs e)
        {
            changed();
        }
    }
}
