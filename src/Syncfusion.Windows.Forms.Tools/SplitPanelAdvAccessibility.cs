namespace Syncfusion.Windows.Forms.Tools
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Represents the SplitPanelAdv control to the accessibility client application
    /// </summary>
    public class SplitPanelAdvAccessibility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// SplitPanelAdv
        /// </summary>
        private SplitPanelAdv m_SplitPanelAdv;

        /// <summary>
        /// Constructor
        /// </summary>
        public SplitPanelAdvAccessibility(SplitPanelAdv SplitPanelAdv)
            : base(SplitPanelAdv)
        {
            // The panel is kept so that name, state and focus are read live whenever a client
            // asks.
            this.m_SplitPanelAdv = SplitPanelAdv;
        }

        /// <summary>
        /// Gets the location and size of control
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // Client coordinates are converted to screen coordinates, as accessibility clients
                // expect.
                return this.m_SplitPanelAdv.RectangleToScreen(this.m_SplitPanelAdv.ClientRectangle);
            }
        }

        /// <summary> 
        /// Gets the role of SplitPanelAdv as Pane
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }

        /// <summary>
        /// Gets the name of SplitPanelAdv
        /// </summary>
        public override string Name
        {
            get
            {
                // The name is the panel's Name alone, unlike the container, which appends layout
                // details.
                return this.m_SplitPanelAdv.Name;
            }
        }

        /// <summary>
        /// Gets the description of SplitPanelAdv
        /// </summary>
        public override string Description
        {
            get
            {
                return "SplitPanelAdv";
            }
        }

        /// <summary>
        /// Gets the state of the SplitPanelAdv
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // Visibility is the only state reported; all other states stay None.
                if (!m_SplitPanelAdv.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                else
                {
                    return AccessibleStates.None;
                }
            }
        }

        /// <summary>
        /// Gets the help text of object
        /// </summary>
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the accessibility object of the SplitPanelAdv's parent
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                // This returns the accessibility object of the containing SplitContainerAdv.
                return this.m_SplitPanelAdv.Parent != null ? this.m_SplitPanelAdv.Parent.AccessibilityObject : base.Parent;
            }
        }

        /// <summary>
        /// Specifies the string value of the SplitPanelAdv
        /// </summary>
        public override string Value
        {
            get
            {
                return this.m_SplitPanelAdv.Text;
            }
            set
            {
                this.m_SplitPanelAdv.Text = value;
            }
        }
        /// <summary>
        /// Returns the SplitPanelAdv if it is focused otherwise null is returned
        /// </summary>
        /// <returns>SplitPanelAdvAccessibility</returns>
        public override AccessibleObject GetFocused()
        {
            // Only the panel itself counts as focused; focus inside a child control yields null.
            if (this.m_SplitPanelAdv.Focused)
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets the currently selected child
        /// </summary>
        /// <returns>AccessibleObject</returns>
        public override AccessibleObject GetSelected()
        {
            return base.GetSelected();
        }

        /// <summary>
        /// Gets the child object at the specified screen coordinates
        /// </summary>
        /// <param name="x">An x-coordinate</param>
        /// <param name="y">A y-coordinate</param>
        /// <returns>AccessibleObject</returns>
        public override AccessibleObject HitTest(int x, int y)
        {
            // Screen coordinates are mapped to the panel's client space so GetChildAtPoint can
            // find the direct child under the point.
            Control topLevel = this.m_SplitPanelAdv.GetChildAtPoint(this.m_SplitPanelAdv.PointToClient(new Point(x, y)));

            if (topLevel != null)
            {
                return topLevel.AccessibilityObject;
            }

            // When no child is under the point, the base hit test is used.
            return base.HitTest(x, y);
        }
    }
}
