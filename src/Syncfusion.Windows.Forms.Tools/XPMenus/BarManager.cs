using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Core;

namespace Syncfusion.Windows.Forms.Tools.XPMenus
{
    /// <summary>
    /// Keeps the items and bars of a form's XP menus and the look they share: the items added to
    /// <see cref="Items"/> belong to the manager and take its colours.
    /// </summary>
    public class BarManager : BaseComponent
    {
        private readonly ManagerItems items;
        private readonly Collection<Bar> bars = new Collection<Bar>();
        private BarManagerVisualStyle themeStyle;
        private VisualStyle style = VisualStyle.Default;
        private bool showHighlightRectangle = true;

        /// <summary>
        /// Initializes a manager without items.
        /// </summary>
        public BarManager()
        {
            items = new ManagerItems(this);
        }

        /// <summary>
        /// Initializes a manager in the container.
        /// </summary>
        public BarManager(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>
        /// The items of the manager.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<BarItem> Items
        {
            get { return items; }
        }

        /// <summary>
        /// The bars of the manager.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Collection<Bar> Bars
        {
            get { return bars; }
        }

        /// <summary>
        /// The look of the bars and menus when no visual-style theme is set.
        /// </summary>
        [Category("Appearance"), DefaultValue(VisualStyle.Default)]
        public VisualStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        /// <summary>
        /// Whether a hovered or pressed item is framed.
        /// </summary>
        [Category("Appearance"), DefaultValue(true)]
        public bool ShowHighlightRectangle
        {
            get { return showHighlightRectangle; }
            set { showHighlightRectangle = value; }
        }

        /// <summary>
        /// The colours of the items under a visual-style theme; unset values come from
        /// <see cref="BarManagerVisualStyle.DefaultStyle"/>.
        /// </summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BarManagerVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new BarManagerVisualStyle(new BarManagerStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        public override string GetControlName(string controlName)
        {
            return base.GetControlName("BarManager");
        }

        /// <summary>
        /// The items of a manager: an item added belongs to it, an item removed no longer does.
        /// </summary>
        private class ManagerItems : Collection<BarItem>
        {
            private readonly BarManager owner;

            public ManagerItems(BarManager owner)
            {
                this.owner = owner;
            }

            protected override void InsertItem(int index, BarItem item)
            {
                if (item == null)
                {
                    throw new ArgumentNullException("item");
                }
                base.InsertItem(index, item);
                item.barManager = owner;
            }

            protected override void SetItem(int index, BarItem item)
            {
                if (item == null)
                {
                    throw new ArgumentNullException("item");
                }
                this[index].barManager = null;
                base.SetItem(index, item);
                item.barManager = owner;
            }

            protected override void RemoveItem(int index)
            {
                this[index].barManager = null;
                base.RemoveItem(index);
            }

            protected override void ClearItems()
            {
                foreach (BarItem item in this)
                {
                    item.barManager = null;
                }
                base.ClearItems();
            }
        }
    }

    /// <summary>
    /// The bar manager of a form's main menu and tool bars: when the form loads, each of its bars
    /// shows in a tool bar docked at the top of the form, the first bar topmost.
    /// </summary>
    public class MainFrameBarManager : BarManager
    {
        private readonly Form form;
        private XPToolBar[] toolBars = new XPToolBar[0];

        /// <summary>
        /// Initializes the manager of the form's bars.
        /// </summary>
        public MainFrameBarManager(Form form)
        {
            this.form = form;
            form.Load += OnFormLoad;
        }

        /// <summary>
        /// Initializes the manager of the form's bars in the container.
        /// </summary>
        public MainFrameBarManager(IContainer container, Form form)
            : base(container)
        {
            this.form = form;
            form.Load += OnFormLoad;
        }

        /// <summary>
        /// The form the bars show on.
        /// </summary>
        [Browsable(false)]
        public Form Form
        {
            get { return form; }
        }

        /// <summary>
        /// The tool bars the bars show in, in the order of the bars; empty until the form loads.
        /// </summary>
        [Browsable(false)]
        public XPToolBar[] ToolBars
        {
            get { return toolBars; }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            toolBars = new XPToolBar[Bars.Count];
            form.SuspendLayout();
            // The control added last is docked first, so the first bar is added last.
            for (int i = Bars.Count - 1; i >= 0; i--)
            {
                toolBars[i] = new XPToolBar(this, Bars[i]) { Dock = DockStyle.Top };
                form.Controls.Add(toolBars[i]);
            }
            form.ResumeLayout(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                form.Load -= OnFormLoad;
            }
            base.Dispose(disposing);
        }
    }
}
