using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A tab of a ribbon: its caption stands on the ribbon's header, and its
    /// <see cref="Panel"/> holds its groups (<see cref="ToolStripEx"/>), shown while the tab is
    /// selected.
    /// </summary>
    [ToolboxItem(false)]
    public partial class ToolStripTabItem : ToolStripButton
    {
        private readonly RibbonPanel panel;
        private int position = -1;

        public ToolStripTabItem()
        {
            panel = new RibbonPanel(this);
            AutoSize = true;
            Padding = new System.Windows.Forms.Padding(8, 0, 8, 0);
            DisplayStyle = ToolStripItemDisplayStyle.Text;
        }

        /// <summary>
        /// Gets the panel of the tab, which holds its groups.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonPanel Panel
        {
            get { return panel; }
        }

        /// <summary>
        /// Gets or sets the place of the tab among the ribbon's tabs; it is taken when the tab is
        /// added to a ribbon (-1: after the others).
        /// </summary>
        [DefaultValue(-1)]
        public int Position
        {
            get
            {
                RibbonControlAdv ribbon = Ribbon;
                return ribbon != null ? ribbon.Header.MainItems.IndexOf(this) : position;
            }
            set { position = value; }
        }

        internal int RequestedPosition
        {
            get { return position; }
        }

        /// <summary>
        /// Gets the ribbon the tab is on.
        /// </summary>
        [Browsable(false)]
        public RibbonControlAdv Ribbon
        {
            get
            {
                RibbonControlAdvHeader header = Owner as RibbonControlAdvHeader;
                return header != null ? header.m_owner : null;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            RibbonControlAdv ribbon = Ribbon;
            if (ribbon != null)
            {
                ribbon.SelectedTab = this;
                ribbon.SetMinimized(false);
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            panel.Text = Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !panel.IsDisposed)
            {
                panel.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The tabs of a ribbon's header, in order.
    /// </summary>
    public class ToolStripTabItemCollection : IEnumerable
    {
        private readonly ArrayList items = new ArrayList();
        private readonly RibbonControlAdvHeader header;

        internal ToolStripTabItemCollection(RibbonControlAdvHeader header)
        {
            this.header = header;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public ToolStripTabItem this[int index]
        {
            get { return (ToolStripTabItem)items[index]; }
        }

        public int IndexOf(ToolStripTabItem item)
        {
            return items.IndexOf(item);
        }

        public bool Contains(ToolStripTabItem item)
        {
            return items.Contains(item);
        }

        public void Add(ToolStripTabItem item)
        {
            header.AddMainItem(item);
        }

        public void Remove(ToolStripTabItem item)
        {
            header.RemoveMainItem(item);
        }

        internal void AddInternal(ToolStripTabItem item)
        {
            items.Add(item);
        }

        internal void InsertInternal(int index, ToolStripTabItem item)
        {
            items.Insert(index, item);
        }

        internal void RemoveInternal(ToolStripTabItem item)
        {
            items.Remove(item);
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }
    }
}
