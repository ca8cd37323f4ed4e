using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The header of a ribbon: the menu button (File) and the captions of the tabs, on the
    /// header colour of the ribbon's colour table. A click on a caption selects its tab; a click
    /// on the menu button opens the backstage, or the menu when there is none.
    /// </summary>
    [ToolboxItem(false)]
    public class RibbonControlAdvHeader : ToolStrip
    {
        private static readonly Office2016ColorTable defaultColors = new Office2016ColorTable();

        internal RibbonControlAdv m_owner;
        private readonly ToolStripButton menuButton;
        private readonly ToolStripTabItemCollection mainItems;
        private Office2016ColorTable office2016ColorTable;
        private Office2013ColorTable office2013ColorTable;
        private bool useDefaultHighlightColor = true;

        internal RibbonControlAdvHeader(RibbonControlAdv owner)
        {
            m_owner = owner;
            mainItems = new ToolStripTabItemCollection(this);
            office2016ColorTable = new Office2016ColorTable(owner);
            office2013ColorTable = new Office2013ColorTable(owner);
            GripStyle = ToolStripGripStyle.Hidden;
            Dock = DockStyle.Top;
            AutoSize = false;
            Height = 28;
            CanOverflow = false;
            Padding = new Padding(0);
            Renderer = new HeaderRenderer(this);
            menuButton = new ToolStripButton("File") { Name = "MenuButton", AutoSize = false, Size = new Size(56, 26), Margin = new Padding(0, 1, 4, 1) };
            menuButton.Click += new EventHandler(menuButton_Click);
            Items.Add(menuButton);
        }

        /// <summary>
        /// Gets the tabs of the ribbon.
        /// </summary>
        public ToolStripTabItemCollection MainItems
        {
            get { return mainItems; }
        }

        /// <summary>
        /// Gets the items of the ribbon's quick access toolbar.
        /// </summary>
        public ToolStripItemCollection QuickItems
        {
            get { return m_owner.QuickPanel.Items; }
        }

        /// <summary>
        /// Gets the menu button (File).
        /// </summary>
        public ToolStripButton MenuButton
        {
            get { return menuButton; }
        }

        /// <summary>
        /// Gets or sets the Office 2016 colours of the ribbon.
        /// </summary>
        public Office2016ColorTable Office2016ColorTable
        {
            get { return office2016ColorTable; }
            set
            {
                office2016ColorTable = value ?? new Office2016ColorTable(m_owner);
                m_owner.UpdateRenderers(false);
            }
        }

        /// <summary>
        /// Gets or sets the Office 2013 colours of the ribbon.
        /// </summary>
        public Office2013ColorTable Office2013ColorTable
        {
            get { return office2013ColorTable; }
            set
            {
                office2013ColorTable = value;
                m_owner.UpdateRenderers(false);
            }
        }

        /// <summary>
        /// Gets or sets whether the selected tab and the hovered items take the default highlight.
        /// </summary>
        public bool UseDefaultHighlightColor
        {
            get { return useDefaultHighlightColor; }
            set
            {
                useDefaultHighlightColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The colour table a part of the ribbon paints with: its ribbon's, or the default one.
        /// </summary>
        internal static Office2016ColorTable ColorsOf(RibbonControlAdv ribbon)
        {
            return ribbon != null && ribbon.HeaderInternal != null ? ribbon.HeaderInternal.Office2016ColorTable : defaultColors;
        }

        /// <summary>
        /// Adds a tab: its caption to the header and its panel to the ribbon. The first tab added
        /// is selected.
        /// </summary>
        public void AddMainItem(ToolStripTabItem item)
        {
            if (mainItems.Contains(item))
            {
                return;
            }
            int position = item.RequestedPosition;
            if (position >= 0 && position < mainItems.Count)
            {
                ToolStripTabItem next = mainItems[position];
                mainItems.InsertInternal(position, item);
                Items.Insert(Items.IndexOf(next), item);
            }
            else
            {
                mainItems.AddInternal(item);
                Items.Add(item);
            }
            m_owner.AddPanel(item.Panel);
            if (m_owner.SelectedTab == null)
            {
                m_owner.SelectedTab = item;
            }
        }

        /// <summary>
        /// Removes a tab and its panel; the first of the others is selected if it was.
        /// </summary>
        public void RemoveMainItem(ToolStripTabItem item)
        {
            if (!mainItems.Contains(item))
            {
                return;
            }
            mainItems.RemoveInternal(item);
            Items.Remove(item);
            m_owner.Controls.Remove(item.Panel);
            if (m_owner.SelectedTab == item)
            {
                m_owner.SelectedTab = mainItems.Count > 0 ? mainItems[0] : null;
            }
        }

        /// <summary>
        /// Adds an item to the quick access toolbar.
        /// </summary>
        public void AddQuickItem(ToolStripItem item)
        {
            m_owner.QuickPanel.Items.Add(item);
            m_owner.QuickPanel.Visible = m_owner.QuickPanelVisible;
        }

        private void menuButton_Click(object sender, EventArgs e)
        {
            m_owner.OnMenuButtonClick();
        }

        /// <summary>
        /// Paints the header: its colour, the menu button, the captions of the tabs with the
        /// selected one on the panel's colour.
        /// </summary>
        private class HeaderRenderer : ToolStripRenderer
        {
            private readonly RibbonControlAdvHeader header;

            public HeaderRenderer(RibbonControlAdvHeader header)
            {
                this.header = header;
            }

            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(header.office2016ColorTable.HeaderColor))
                {
                    e.Graphics.FillRectangle(brush, e.AffectedBounds);
                }
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
            }

            protected override void OnRenderButtonBackground(ToolStripItemRenderEventArgs e)
            {
                Office2016ColorTable colors = header.office2016ColorTable;
                Rectangle bounds = new Rectangle(Point.Empty, e.Item.Size);
                Color back = Color.Empty;
                if (e.Item == header.m_owner.SelectedTab)
                {
                    back = colors.CheckedTabColor;
                }
                else if (e.Item == header.menuButton)
                {
                    back = e.Item.Selected ? colors.SelectedTabColor : colors.HeaderColor;
                }
                else if (e.Item.Selected && header.useDefaultHighlightColor)
                {
                    back = colors.SelectedTabColor;
                }
                if (back != Color.Empty)
                {
                    using (SolidBrush brush = new SolidBrush(back))
                    {
                        e.Graphics.FillRectangle(brush, bounds);
                    }
                }
            }

            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                Office2016ColorTable colors = header.office2016ColorTable;
                if (e.Item == header.m_owner.SelectedTab)
                {
                    e.TextColor = colors.CheckedTabForeColor;
                }
                else if (e.Item == header.menuButton)
                {
                    e.TextColor = e.Item.Selected ? colors.FileMenuHoverForeColor : colors.FileMenuForeColor;
                }
                else
                {
                    e.TextColor = e.Item.Selected ? colors.HoverTabForeColor : colors.TabForeColor;
                }
                base.OnRenderItemText(e);
            }
        }
    }

    /// <summary>
    /// The menu of a ribbon's menu button, shown when the ribbon has no backstage.
    /// </summary>
    [ToolboxItem(false)]
    public class MenuDropDown : ToolStripDropDown
    {
        /// <summary>
        /// A tool strip inside the menu: its items belong to the strip that hosts it.
        /// </summary>
        public interface IPanel
        {
            ToolStrip Owner { get; }
        }
    }
}
