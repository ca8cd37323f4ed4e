using System;
using System.Collections;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A node of a saved docking layout: the saved nodes inside it.
    /// </summary>
    [Serializable]
    public class ControllerWrapper
    {
        private ArrayList children = new ArrayList();

        public ArrayList Children
        {
            get { return children; }
            set { children = value ?? new ArrayList(); }
        }
    }

    /// <summary>
    /// A saved node that stands in the host form's or a floating form's layout.
    /// </summary>
    [Serializable]
    public class LayoutControllerWrapper : ControllerWrapper
    {
    }

    /// <summary>
    /// A saved floating form and the layout inside it.
    /// </summary>
    [Serializable]
    public class FloatingFormControllerWrapper : ControllerWrapper
    {
    }

    /// <summary>
    /// A saved group of windows docked beside one another: its direction, edge, bounds and
    /// priority.
    /// </summary>
    [Serializable]
    public class SizingControllerWrapper : LayoutControllerWrapper
    {
        public DockingPosition Orientation { get; set; }
        public DockingStyle Style { get; set; }
        public Rectangle LayoutRect { get; set; }
        public Rectangle TransientRect { get; set; }
        public int Priority { get; set; }
    }

    /// <summary>
    /// A saved docking window: its unique name, edge and bounds.
    /// </summary>
    [Serializable]
    public class DockHostControllerWrapper : LayoutControllerWrapper
    {
        public string UniqueName { get; set; }
        public DockingStyle DockEdge { get; set; }
        public Rectangle LayoutRect { get; set; }
    }

    /// <summary>
    /// A saved tab group: the unique names of its windows, in tab order, and its bounds.
    /// </summary>
    [Serializable]
    public class DockTabControllerWrapper : LayoutControllerWrapper
    {
        private ArrayList controls = new ArrayList();

        public ArrayList Controls
        {
            get { return controls; }
            set { controls = value ?? new ArrayList(); }
        }

        public Rectangle LayoutRect { get; set; }
    }

    /// <summary>
    /// A saved stand-in of related windows: their unique names, where each stands, and the size
    /// of the layout they were saved in.
    /// </summary>
    [Serializable]
    public class DockStateWrapper : LayoutControllerWrapper
    {
        private ArrayList internalController = new ArrayList();
        private Hashtable relations = new Hashtable();

        public ArrayList InternalController
        {
            get { return internalController; }
            set { internalController = value ?? new ArrayList(); }
        }

        public Hashtable Relations
        {
            get { return relations; }
            set { relations = value ?? new Hashtable(); }
        }

        public Size StoredLayoutSize { get; set; }
    }

    /// <summary>
    /// Where the related windows of a stand-in stand, by unique name.
    /// </summary>
    [Serializable]
    public class InternalDockStateWrapper
    {
        private Hashtable relations = new Hashtable();

        public Hashtable Relations
        {
            get { return relations; }
            set { relations = value ?? new Hashtable(); }
        }
    }

    /// <summary>
    /// Where one of a stand-in's windows stands, and the windows related to it.
    /// </summary>
    [Serializable]
    public class DockRelation
    {
        private DockInfo relation = new DockInfo();

        [NonSerialized]
        private ArrayList relatedControllers = new ArrayList();

        public DockInfo Relation
        {
            get { return relation; }
            set { relation = value ?? new DockInfo(); }
        }

        public ArrayList RelatedControllers
        {
            get { return relatedControllers; }
            set { relatedControllers = value; }
        }
    }

    /// <summary>
    /// The saved state of a docking window: where it stands and stood, whether it shows, floats
    /// only, is auto-hidden or an MDI child, its relations and its size in the layout saved.
    /// </summary>
    [Serializable]
    public class DHCSerializationWrapper
    {
        public string uniqueName;
        public DockInfo dockInfoCurrent = new DockInfo();
        public DockInfo dockInfoPrevious = new DockInfo();
        public ArrayList alDockDCR = new ArrayList();
        public ArrayList alFloatDCR = new ArrayList();
        public bool bDockVisibility = true;
        public bool bFloatOnly;
        public bool bAutoHideMode;
        public bool bInMDIMode;
        public Size ctrlSize = Size.Empty;
        public Size layoutSize = Size.Empty;
    }
}
