using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// What the simplified layout (SimplifiedHelper) keeps on a group: the items' properties of
    /// each layout, the images it shows the items with, and its collapsed state.
    /// </summary>
    public partial class ToolStripEx
    {
        /// <summary>
        /// Whether a group shows its items, or only a button that stands for it.
        /// </summary>
        public enum ToolStripExState
        {
            Expanded,
            Collapsed
        }

        private ToolStripExState state = ToolStripExState.Expanded;
        private bool isDefault = true;
        internal Dictionary<ToolStripItem, Image> SmallItemImage = new Dictionary<ToolStripItem, Image>();
        internal Dictionary<ToolStripItem, Image> MediumItemImage = new Dictionary<ToolStripItem, Image>();
        internal Dictionary<ToolStripItem, Image> LargeItemImage = new Dictionary<ToolStripItem, Image>();
        internal Dictionary<string, IDictionary<string, object>> normalToolStripItemList = new Dictionary<string, IDictionary<string, object>>();
        internal Dictionary<string, IDictionary<string, object>> simplifiedToolStripItemList = new Dictionary<string, IDictionary<string, object>>();

        /// <summary>
        /// Occurs before the group collapses or expands; a handler may cancel it.
        /// </summary>
        public event CancelEventHandler StateChanging;

        /// <summary>
        /// Gets or sets whether the group shows its items (Expanded) or collapses to the button
        /// that stands for it; a collapsed group hides its items.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripExState State
        {
            get { return state; }
            set
            {
                if (state == value)
                {
                    return;
                }
                CancelEventArgs e = new CancelEventArgs();
                if (StateChanging != null)
                {
                    StateChanging(this, e);
                }
                if (e.Cancel)
                {
                    return;
                }
                state = value;
                foreach (ToolStripItem item in Items)
                {
                    item.Available = value == ToolStripExState.Expanded;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets whether the group is one of the ribbon's own, not a copy the simplified
        /// layout made.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        /// <summary>
        /// Shows or hides the caption for the ribbon's own layout, as <see cref="ShowCaption"/>.
        /// </summary>
        internal bool ShowCaptionInternal
        {
            get { return ShowCaption; }
            set { ShowCaption = value; }
        }
    }

    /// <summary>
    /// The overflow of a tab's panel in the simplified layout: the button at the right that
    /// opens the groups that do not fit, those groups, and the items taken out of their groups.
    /// </summary>
    public partial class RibbonPanel
    {
        internal ToolStripDropDownButton OverFlowDropDownButton;
        internal ToolStripEx OverFlowToolStripEx;
        internal List<ToolStripEx> OverflowItemCollection = new List<ToolStripEx>();
        internal Dictionary<ToolStripItem, string> minimizedItems = new Dictionary<ToolStripItem, string>();
    }

    /// <summary>
    /// The properties of a tab's groups in each layout, kept by the simplified layout.
    /// </summary>
    public partial class ToolStripTabItem
    {
        internal Dictionary<string, IDictionary<string, object>> normalToolStripExList = new Dictionary<string, IDictionary<string, object>>();
        internal Dictionary<string, IDictionary<string, object>> simplifiedToolStripExList = new Dictionary<string, IDictionary<string, object>>();
    }

    /// <summary>
    /// The properties of a panel item and of its items in each layout, kept by the simplified
    /// layout.
    /// </summary>
    public partial class ToolStripPanelItem
    {
        internal Dictionary<string, IDictionary<string, object>> normalToolStripPanelList = new Dictionary<string, IDictionary<string, object>>();
        internal Dictionary<string, IDictionary<string, object>> simplifiedToolStripPanelList = new Dictionary<string, IDictionary<string, object>>();
        internal Dictionary<string, IDictionary<string, object>> normalToolStripPanelItemList = new Dictionary<string, IDictionary<string, object>>();
        internal Dictionary<string, IDictionary<string, object>> simplifiedToolStripPanelItemList = new Dictionary<string, IDictionary<string, object>>();
    }

    public partial class RibbonControlAdv
    {
        /// <summary>
        /// A copy of an item that stands for it elsewhere (the quick access toolbar, the overflow
        /// menu): its text, image, look and state, and a click on it clicks the item. With
        /// <paramref name="exactCopy"/> it keeps the item's size and layout too.
        /// </summary>
        internal static ToolStripItem GetReflectItems(ToolStripItem item, bool exactCopy)
        {
            if (item == null)
            {
                return null;
            }
            ToolStripItem copy;
            try
            {
                copy = (ToolStripItem)Activator.CreateInstance(item.GetType());
            }
            catch (MissingMethodException)
            {
                copy = new ToolStripButton();
            }
            copy.Name = item.Name;
            copy.Text = item.Text;
            copy.Image = item.Image;
            copy.ToolTipText = item.ToolTipText;
            copy.Enabled = item.Enabled;
            copy.DisplayStyle = item.DisplayStyle;
            copy.Tag = item.Tag;
            ToolStripButton button = item as ToolStripButton, buttonCopy = copy as ToolStripButton;
            if (button != null && buttonCopy != null)
            {
                buttonCopy.Checked = button.Checked;
                buttonCopy.CheckOnClick = button.CheckOnClick;
            }
            ToolStripDropDownItem dropDown = item as ToolStripDropDownItem, dropDownCopy = copy as ToolStripDropDownItem;
            if (dropDown != null && dropDownCopy != null)
            {
                foreach (ToolStripItem child in dropDown.DropDownItems)
                {
                    dropDownCopy.DropDownItems.Add(GetReflectItems(child, exactCopy));
                }
            }
            if (exactCopy)
            {
                copy.AutoSize = item.AutoSize;
                copy.Size = item.Size;
                copy.TextImageRelation = item.TextImageRelation;
                copy.ImageScaling = item.ImageScaling;
                copy.Margin = item.Margin;
                copy.Padding = item.Padding;
            }
            if (!(copy is ToolStripDropDownItem && ((ToolStripDropDownItem)copy).DropDownItems.Count > 0))
            {
                copy.Click += delegate { item.PerformClick(); };
            }
            return copy;
        }
    }

    /// <summary>
    /// The caption of a group in the overflow menu of the simplified layout.
    /// </summary>
    [ToolboxItem(false)]
    public class SimplifiedOverflowHeaderLabel : ToolStripLabel
    {
        public SimplifiedOverflowHeaderLabel(string text)
            : base(text)
        {
            Enabled = false;
        }
    }

    /// <summary>
    /// The overflow menu of the simplified layout: each item shows with the image the layout
    /// chose for it (<see cref="ItemImage"/>) in place of its own.
    /// </summary>
    [ToolboxItem(false)]
    public class SimplifiedOverflowDropDown : ToolStripDropDownMenu
    {
        internal Dictionary<ToolStripItem, Image> ItemImage = new Dictionary<ToolStripItem, Image>();

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            base.OnItemAdded(e);
            Image image;
            if (ItemImage.TryGetValue(e.Item, out image))
            {
                e.Item.Image = image;
            }
        }
    }
}
