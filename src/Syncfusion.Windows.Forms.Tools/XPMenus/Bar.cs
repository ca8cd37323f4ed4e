using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// How a bar lays out its items.
    /// </summary>
    [Flags]
    public enum BarStyle
    {
        /// <summary>
        /// The bar asks for the width of its items.
        /// </summary>
        None = 0,

        /// <summary>
        /// The bar asks for no width of its own and takes the width it is given.
        /// </summary>
        MultiLine = 1
    }

    /// <summary>
    /// A row of <see cref="BarItem"/>s, shown by a tool bar, with separators before the items that
    /// begin a group.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class Bar
    {
        private readonly BarItems items;
        private readonly List<int> separatorIndices = new List<int>();
        private string barName;
        private BarStyle barStyle = BarStyle.None;

        /// <summary>
        /// Initializes an empty bar with the name.
        /// </summary>
        public Bar(string barName)
        {
            this.barName = barName ?? string.Empty;
            items = new BarItems(OnChanged);
        }

        /// <summary>
        /// Initializes an empty bar of the manager with the name, and adds it to the manager's bars.
        /// </summary>
        public Bar(BarManager manager, string barName)
            : this(barName)
        {
            if (manager != null)
            {
                manager.Bars.Add(this);
            }
        }

        /// <summary>
        /// Occurs when the items or their look changed.
        /// </summary>
        internal event EventHandler Changed;

        /// <summary>
        /// The name of the bar.
        /// </summary>
        public string BarName
        {
            get { return barName; }
            set { barName = value ?? string.Empty; }
        }

        /// <summary>
        /// The items of the bar.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarItems Items
        {
            get { return items; }
        }

        /// <summary>
        /// How the bar lays out its items.
        /// </summary>
        [DefaultValue(BarStyle.None)]
        public BarStyle BarStyle
        {
            get { return barStyle; }
            set
            {
                barStyle = value;
                OnChanged();
            }
        }

        /// <summary>
        /// Whether the items after one that does not fit may still show when they fit; otherwise
        /// they are left out with it.
        /// </summary>
        [DefaultValue(false)]
        public bool AllowItemsReorderOnShrunk { get; set; }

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

        private void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }
}
