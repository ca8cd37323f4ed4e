namespace Syncfusion.Windows.Forms.Tools
{
    using System.Windows.Forms;
    using System.Drawing;

    /// <summary>
    /// Represents the SplitContainerAdv control to the accessibility client application
    /// </summary>
    public class SplitContainerAdvAccessibility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// SplitContainerAdv
        /// </summary>
        private SplitContainerAdv m_SplitContainerAdv;

        /// <summary>
        /// Constructor
        /// </summary>
        public SplitContainerAdvAccessibility(SplitContainerAdv SplitContainerAdv)
            : base(SplitContainerAdv)
        {
            // The owning control is kept so that every property below reads live values at the
            // time a client asks, rather than values captured at construction.
            this.m_SplitContainerAdv = SplitContainerAdv;
        }

        /// <summary>
        /// Gets the location and size of control
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // ClientRectangle is in client coordinates, and accessibility clients expect
                // screen coordinates, so it is converted here; the non-client border is therefore
                // not included.
                return this.m_SplitContainerAdv.RectangleToScreen(this.m_SplitContainerAdv.ClientRectangle);
            }
        }

        /// <summary>
        /// Gets the role of SplitContainerAdv as Separator
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Separator;
            }
        }

        /// <summary>
        /// Gets the name of SplitContainerAdv
        /// </summary>
        public override string Name
        {
            get
            {
                // The name joins Name, Orientation, SplitterDistance and Style, with four tabs and
                // then commas as separators; for example "split1\t\t\t\t,Horizontal,120,Metro". A
                // screen reader will speak these parts, so any change to the order or separators
                // changes what users hear.
                return  this.m_SplitContainerAdv.Name 
                        + "\t\t\t\t," 
                        + this.m_SplitContainerAdv.Orientation.ToString() 
                        + "," 
                        + this.m_SplitContainerAdv.SplitterDistance.ToString() 
                        + "," 
                        + this.m_SplitContainerAdv.Style.ToString();
            }
        }

        /// <summary>
        /// Gets the description of SplitContainerAdv
        /// </summary>
        public override string Description
        {
            get
            {
                // Fields are comma-separated in a fixed order: type tag, X, Y, Width, Height,
                // Style, Orientation, Focused, Enabled, SplitterDistance. Bounds are
                // parent-relative, not screen coordinates, so they differ from the Bounds property
                // above.
                return "SplitContainerAdv," 
                        + this.m_SplitContainerAdv.Bounds.X.ToString()
                        + "," 
                        + this.m_SplitContainerAdv.Bounds.Y.ToString()
                        + "," 
                        + this.m_SplitContainerAdv.Bounds.Width.ToString()
                        + "," 
                        + this.m_SplitContainerAdv.Bounds.Height.ToString()
                        + "," 
                        + this.m_SplitContainerAdv.Style.ToString()
                        + "," 
                        + this.m_SplitContainerAdv.Orientation.ToString() 
                        + "," 
                        + this.m_SplitContainerAdv.Focused.ToString() 
                        + "," 
                        + this.m_SplitContainerAdv.Enabled.ToString() 
                        + "," 
                        + this.m_SplitContainerAdv.SplitterDistance.ToString();
            }
        }

        /// <summary>
        /// Gets the state of the SplitContainerAdv
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // Only visibility is reported; focus and disabled states are never added here, so
                // clients see either Invisible or None.
                if (!m_SplitContainerAdv.Visible)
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
                return string.Empty ;
            }
        }

        /// <summary>
        /// Gets the accessibility object of the SplitContainerAdv
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                // The parent container's accessibility object, not the control's own.
                return base.Parent;
            }
        }

        /// <summary>
        /// Specifies the string value of the SplitContainerAdv
        /// </summary>
        public override string Value
        {
            get
            {
                return this.m_SplitContainerAdv.Text;
            }
            set
            {
                // Setting the value writes straight to the control's Text, so assistive tools can
                // change it.
                this.m_SplitContainerAdv.Text = value;
            }
        }
        /// <summary>
        /// Returns the SplitContainerAdv if it is focused otherwise null is returned
        /// </summary>
        /// <returns>SplitContainerAdvAccessibility</returns>
        public override AccessibleObject GetFocused()
        {
            // Only the container itself is reported as focused; a focused child control leaves
            // this returning null.
            if (m_SplitContainerAdv.Focused)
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
            // Screen coordinates are converted to client coordinates before the lookup, because
            // GetChildAtPoint expects client coordinates. Only direct children are found, so a
            // nested control resolves to its top-level child.
            Control topLevel = this.m_SplitContainerAdv.GetChildAtPoint(this.m_SplitContainerAdv.PointToClient(new Point(x, y)));

            if (topLevel != null)
            {
                return topLevel.AccessibilityObject;
            }

            // A point on the splitter bar or outside any child falls back to the default hit test.
            return base.HitTest(x, y);
        }
    }
}
