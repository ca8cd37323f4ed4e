using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The document area of a docking manager in document mode: the windows docked as tabs of
    /// the host form fill the room its docked windows leave, as one tab group.
    /// </summary>
    public class DocumentContainer
    {
        private readonly DockingManager manager;

        internal DocumentContainer(DockingManager manager)
        {
            this.manager = manager;
        }

        /// <summary>
        /// Gets the tab control of the documents, once there are two or more; otherwise null.
        /// </summary>
        public DockTabControl DocumentTabControl
        {
            get
            {
                DockTabController group = Documents() as DockTabController;
                return group != null ? group.TabControl : null;
            }
        }

        /// <summary>
        /// Gets the tab group of the active document: the tabbed MDI manager's, when one turns
        /// the MDI children of the host form into tabs; null otherwise.
        /// </summary>
        public TabHost ActiveTabHost
        {
            get
            {
                TabbedMDIManager tabbedMDI = TabbedMDIManager.FromMdiParent(manager.HostControl as Form);
                return tabbedMDI != null ? tabbedMDI.ActiveTabHost : null;
            }
        }

        /// <summary>
        /// The window or tab group that fills the host form, or null.
        /// </summary>
        private DockControllerBase Documents()
        {
            HostFormController host = manager.dcHostForm;
            if (host == null)
            {
                return null;
            }
            for (int i = host.ChildCount - 1; i >= 0; i--)
            {
                DockControllerBase child = host.GetChildAt(i);
                if (child.DICurrent.dStyle == DockingStyle.Fill && (child is DockHostController || child is DockTabController))
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the window a document: it fills the host form, or joins the documents there as
        /// a tab.
        /// </summary>
        internal void AddDocument(DockHostController controller)
        {
            DockControllerBase documents = Documents();
            if (documents is DockHostController)
            {
                controller.DINew.nDockIndex = -1;
                ((DockHostController)documents).InvokeTabbedDocking(controller);
            }
            else if (documents is DockTabController)
            {
                documents.AddChild(controller, DockingStyle.Tabbed);
            }
            else
            {
                manager.dcHostForm.AddChild(controller, DockingStyle.Fill);
            }
            DockTabControl tabs = DocumentTabControl;
            if (tabs != null)
            {
                tabs.UserMoveTabs = manager.AllowTabsMoving;
            }
        }
    }
}
