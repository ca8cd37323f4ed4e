using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A tab group of the tabbed MDI manager: one tab for each MDI child it holds. Clicking a
    /// tab activates its child.
    /// </summary>
    [ToolboxItem(false)]
    public class TabHost : TabControlAdv
    {
        private readonly TabbedMDIManager manager;
        private readonly Dictionary<TabPageAdv, Form> children = new Dictionary<TabPageAdv, Form>();

        internal TabHost(TabbedMDIManager manager)
        {
            this.manager = manager;
            Height = 26;
        }

        /// <summary>Gets the manager of the group.</summary>
        public TabbedMDIManager TabbedMDIManager
        {
            get { return manager; }
        }

        /// <summary>Gets the MDI children of the group, in tab order.</summary>
        public Form[] MdiChildren
        {
            get
            {
                List<Form> forms = new List<Form>();
                foreach (TabPageAdv page in TabPages)
                {
                    Form form;
                    if (children.TryGetValue(page, out form))
                    {
                        forms.Add(form);
                    }
                }
                return forms.ToArray();
            }
        }

        internal TabPageAdv PageOf(Form child)
        {
            foreach (KeyValuePair<TabPageAdv, Form> pair in children)
            {
                if (pair.Value == child)
                {
                    return pair.Key;
                }
            }
            return null;
        }

        internal Form ChildOf(TabPageAdv page)
        {
            Form form;
            return page != null && children.TryGetValue(page, out form) ? form : null;
        }

        internal void AddChild(Form child)
        {
            TabPageAdv page = new TabPageAdv(child.Text);
            children[page] = child;
            TabPages.Add(page);
        }

        internal void RemoveChild(Form child)
        {
            TabPageAdv page = PageOf(child);
            if (page != null)
            {
                children.Remove(page);
                TabPages.Remove(page);
            }
        }
    }

    /// <summary>
    /// Turns the MDI children of a form into tabs: once attached to an MDI container, each
    /// child shown there gets a tab in the tab group above the MDI area, the children fill that
    /// area, the tab of the active child is selected and clicking a tab activates its child. A
    /// closed child loses its tab.
    /// </summary>
    [ToolboxItem(true)]
    public class TabbedMDIManager : Component
    {
        private static readonly Dictionary<Form, TabbedMDIManager> managers = new Dictionary<Form, TabbedMDIManager>();

        private Form mdiParent;
        private readonly List<TabHost> tabGroups = new List<TabHost>();
        private readonly List<Splitter> splitters = new List<Splitter>();
        private TabbedMDIManagerVisualStyle themeStyle;
        private Type tabStyle = typeof(TabRenderer2D);
        private bool selecting;

        public TabbedMDIManager()
        {
        }

        public TabbedMDIManager(IContainer container)
            : this()
        {
            container.Add(this);
        }

        /// <summary>Gets the MDI container the manager is attached to.</summary>
        [Browsable(false)]
        public Form MdiParent
        {
            get { return mdiParent; }
        }

        /// <summary>Gets the tab groups.</summary>
        [Browsable(false)]
        public TabHost[] TabGroupHosts
        {
            get { return tabGroups.ToArray(); }
        }

        /// <summary>Gets the tab group of the active MDI child (the first group when none is).</summary>
        [Browsable(false)]
        public TabHost ActiveTabHost
        {
            get
            {
                Form active = mdiParent != null ? mdiParent.ActiveMdiChild : null;
                foreach (TabHost host in tabGroups)
                {
                    if (active != null && host.PageOf(active) != null)
                    {
                        return host;
                    }
                }
                return tabGroups.Count > 0 ? tabGroups[0] : null;
            }
        }

        /// <summary>
        /// Gets or sets the renderer type that draws the tabs of the tab groups (the tab control's
        /// 2D tabs unless set).
        /// </summary>
        [Category("Appearance")]
        public Type TabStyle
        {
            get { return tabStyle; }
            set
            {
                tabStyle = value;
                foreach (TabHost host in tabGroups)
                {
                    if (value != null)
                    {
                        host.TabStyle = value;
                    }
                }
            }
        }

        /// <summary>Gets the splitter colours and thickness between tab groups.</summary>
        [Category("Appearance"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TabbedMDIManagerVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new TabbedMDIManagerVisualStyle(new TabbedMDIManagerStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>Gets the manager attached to the MDI container given, null if none is.</summary>
        internal static TabbedMDIManager FromMdiParent(Form form)
        {
            TabbedMDIManager manager;
            return form != null && managers.TryGetValue(form, out manager) ? manager : null;
        }

        /// <summary>
        /// Attaches the manager to an MDI container: its children, present and to come, get tabs.
        /// </summary>
        public void AttachToMdiContainer(Form form)
        {
            if (form == null)
            {
                throw new ArgumentNullException("form");
            }
            if (!form.IsMdiContainer)
            {
                throw new ArgumentException("The form is no MDI container.", "form");
            }
            DetachFromMdiContainer(mdiParent);
            mdiParent = form;
            managers[form] = this;
            form.MdiChildActivate += new EventHandler(OnMdiChildActivate);
            TabHost host = new TabHost(this);
            host.Dock = DockStyle.Top;
            host.SelectedIndexChanged += new EventHandler(OnTabSelected);
            if (tabStyle != null)
            {
                host.TabStyle = tabStyle;
            }
            tabGroups.Add(host);
            form.Controls.Add(host);
            UpdateSplitterSize();
            foreach (Form child in form.MdiChildren)
            {
                AddChild(child);
            }
        }

        /// <summary>Gives the MDI children their windows back and drops the tabs.</summary>
        public void DetachFromMdiContainer(Form form)
        {
            if (form == null || form != mdiParent)
            {
                return;
            }
            form.MdiChildActivate -= new EventHandler(OnMdiChildActivate);
            foreach (TabHost host in tabGroups)
            {
                foreach (Form child in host.MdiChildren)
                {
                    child.FormClosed -= new FormClosedEventHandler(OnChildClosed);
                    child.TextChanged -= new EventHandler(OnChildTextChanged);
                }
                host.SelectedIndexChanged -= new EventHandler(OnTabSelected);
                form.Controls.Remove(host);
                host.Dispose();
            }
            tabGroups.Clear();
            managers.Remove(form);
            mdiParent = null;
        }

        /// <summary>
        /// Gives the splitters between tab groups the thickness and colour of the theme style
        /// (the manager keeps its children in one group, so it has no splitter yet).
        /// </summary>
        public void UpdateSplitterSize()
        {
            foreach (Splitter splitter in splitters)
            {
                splitter.Height = ThemeStyle.SplitterThickness;
                splitter.BackColor = ThemeStyle.SplitterColor;
            }
        }

        private void AddChild(Form child)
        {
            foreach (TabHost host in tabGroups)
            {
                if (host.PageOf(child) != null)
                {
                    return;
                }
            }
            child.FormClosed += new FormClosedEventHandler(OnChildClosed);
            child.TextChanged += new EventHandler(OnChildTextChanged);
            child.WindowState = FormWindowState.Maximized;
            selecting = true;
            try
            {
                ActiveTabHost.AddChild(child);
            }
            finally
            {
                selecting = false;
            }
        }

        private void OnMdiChildActivate(object sender, EventArgs e)
        {
            Form active = mdiParent.ActiveMdiChild;
            if (active == null || active.IsDisposed)
            {
                return;
            }
            AddChild(active);
            foreach (TabHost host in tabGroups)
            {
                TabPageAdv page = host.PageOf(active);
                if (page != null && host.SelectedTab != page)
                {
                    selecting = true;
                    try
                    {
                        host.SelectedTab = page;
                    }
                    finally
                    {
                        selecting = false;
                    }
                }
            }
        }

        private void OnTabSelected(object sender, EventArgs e)
        {
            if (selecting)
            {
                return;
            }
            TabHost host = (TabHost)sender;
            Form child = host.ChildOf(host.SelectedTab);
            if (child != null && mdiParent.ActiveMdiChild != child)
            {
                child.Activate();
            }
        }

        private void OnChildClosed(object sender, FormClosedEventArgs e)
        {
            Form child = (Form)sender;
            child.FormClosed -= new FormClosedEventHandler(OnChildClosed);
            child.TextChanged -= new EventHandler(OnChildTextChanged);
            selecting = true;
            try
            {
                foreach (TabHost host in tabGroups)
                {
                    host.RemoveChild(child);
                }
            }
            finally
            {
                selecting = false;
            }
        }

        private void OnChildTextChanged(object sender, EventArgs e)
        {
            Form child = (Form)sender;
            foreach (TabHost host in tabGroups)
            {
                TabPageAdv page = host.PageOf(child);
                if (page != null)
                {
                    page.Text = child.Text;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DetachFromMdiContainer(mdiParent);
            }
            base.Dispose(disposing);
        }
    }
}
