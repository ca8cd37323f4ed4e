namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Windows.Forms.Tools;
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Defines the accessibility class for the TreeNavigator.
    /// </summary>
    public class TreeNavigatorAccessibility : Control.ControlAccessibleObject
    {
        #region Private Members

        /// <summary>
        /// Holds the reference of the TreeNavigator instance.
        /// </summary>
        private TreeNavigator m_TreeNavigator;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the TreeNavigatorAccessibility class.
        /// </summary>
        /// <param name="treeNavigator">treeNavigator</param>
        public TreeNavigatorAccessibility(TreeNavigator treeNavigator)
            : base(treeNavigator)
        {
            m_TreeNavigator = treeNavigator;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Overrides the Role of accessibility object.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.List;
            }
        }

        /// <summary>
        /// Overrides the Name of accessibility object.
        /// </summary>
        public override string Name
        {
            get
            {
                // The name packs three fields: the control name, three tabs and a comma, the item
                // count, then the navigation mode. For example, "nav1\t\t\t,3,Default" for a
                // control named nav1 with three items.
                return m_TreeNavigator.Name + "\t\t\t,"+ m_TreeNavigator.Items.Count.ToString()+","+ m_TreeNavigator.NavigationMode.ToString();
            }
        }

        /// <summary>
        /// Overrides the Description of accessibility object.
        /// </summary>
        public override string Description
        {
            get
            {
                return "TreeNavigator";
            }
        }

        /// <summary>
        /// Overrides the GetChildCount method of accessibility object.
        /// </summary>
        /// <returns>Number of children</returns>
        public override int GetChildCount()
        {
            return m_TreeNavigator.Items.Count;
        }

        /// <summary>
        /// Overrides the GetChild method of accessibility object.
        /// </summary>
        /// <param name="index">AccessibleObject index</param>
        /// <returns>Retrun with accessibility object</returns>
        public override AccessibleObject GetChild(int index)
        {
            // An index equal to or above the item count returns null instead of throwing, so a
            // screen reader probing past the end gets no child.
            if (index < GetChildCount())
            {
                // Negative indexes pass this check and reach the indexer. The cast yields null for
                // a non-TreeMenuItem entry, so the member access would then throw.
                return m_TreeNavigator.Items[index].AccessibilityObject;
            }

            return null;
        }

        /// <summary>
        /// Overrides the HitTest method of accessibility object.
        /// </summary>
        /// <param name="x">Cursor position</param>
        /// <param name="y">Cursor position</param>
        /// <returns>Return accessibility object at position</returns>
        public override AccessibleObject HitTest(int x, int y)
        {
            // Screen coordinates are converted to client coordinates before the child lookup.
            // Without this, the point would be compared against child bounds in the wrong space.
            Control ctrl = this.m_TreeNavigator.GetChildAtPoint(m_TreeNavigator.PointToClient(new Point(x, y)));
            if (ctrl != null)
            {
                return ctrl.AccessibilityObject;
            }
            // When no child control lies under the point, the default lookup of the control
            // accessible object decides the result.
            return base.HitTest(x, y);
        }

        
        /// <summary>
        /// This only drops the reference to the navigator. After the call, any member that reads
        /// m_TreeNavigator would throw.
        /// </summary>
        internal void Dispose()
        {
            if (this.m_TreeNavigator != null)
            {
                this.m_TreeNavigator = null;
            }
        }
        #endregion
    }
    /// <summary>
    /// Define the accessibility class for the TreeMenuItem.
    /// </summary>
    public class TreeMenuItemAccessibility : Control.ControlAccessibleObject
    {
        #region Private Members

        /// <summary>
        /// Holds the reference of the TreeMenuItem instance.
        /// </summary>
        private TreeMenuItem m_TreeMenuItem;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the TreeMenuItemAccessibility class.
        /// </summary>
        /// <param name="TreeMenuItem">TreeMenuItem</param>
        public TreeMenuItemAccessibility(TreeMenuItem TreeMenuItem)
            : base(TreeMenuItem)
        {
            m_TreeMenuItem = TreeMenuItem;
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Overrides the Role of accessibility object.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ListItem;
            }
        }

        /// <summary>
        /// Overrides the Name of accessibility object.
        /// </summary>
        public override string Name
        {
            get
            {
                return m_TreeMenuItem.Name;
            }
        }

        /// <summary>
        /// Overrides the Description of accessibility object.
        /// </summary>
        public override string Description
        {
            get
            {
                return "TreeMenuItem";
            }
        }

        /// <summary>
        /// Gets the Parent for TreeMenuItem accessibility object.
        /// </summary>
        /// <returns>Return the parent accessibility object</returns>
        public override AccessibleObject Parent
        {
            get
            {
                // The accessible object of the control that contains the item, not the item's
                // own.
                return base.Parent;
            }
        }

        /// <summary>
        /// Overrides the GetChildCount method of accessibility object.
        /// </summary>
        /// <returns>Number of children</returns>
        public override int GetChildCount()
        {
            return m_TreeMenuItem.Items.Count;
        }

        /// <summary>
        /// Overrides the GetChild method of accessibility object.
        /// </summary>
        /// <param name="index">AccessibleObject index</param>
        /// <returns>Retrun with accessibility object</returns>
        public override AccessibleObject GetChild(int index)
        {
            // Indexes at or above the number of sub-items return null. Negative indexes reach the
            // indexer.
            if (index < GetChildCount())
            {
                return m_TreeMenuItem.Items[index].AccessibilityObject;
            }

            return null;
        }

        #endregion
    }

}
