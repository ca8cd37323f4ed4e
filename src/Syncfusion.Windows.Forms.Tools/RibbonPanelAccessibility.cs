using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Custom accessible object for RibbonPanel.
    /// </summary>
    public class RibbonPanelAccessibility : Control.ControlAccessibleObject
    {
        private RibbonPanel m_ribbonpanel;
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ribbonpanel">Ribbon panel object</param>
        public RibbonPanelAccessibility(RibbonPanel ribbonpanel)
            : base(ribbonpanel)
        {
            this.m_ribbonpanel = ribbonpanel;
        }

        /// <summary>
        /// Gets accessible bounding Rectangle for ribbonpanel.
        /// </summary>
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // The panel's client area in screen coordinates. HitTest below maps screen points
                // back through PointToClient, so the two must use the same space.
                return m_ribbonpanel.RectangleToScreen(m_ribbonpanel.ClientRectangle);
            }
        }
        /// <summary>
        /// Gets accessible role for ribbonpanel
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }
        /// <summary>
        /// Gets accessible name for ribbonpanel
        /// </summary>
        public override string Name
        {
            get
            {
                return m_ribbonpanel.Name;
            }
        }
        /// <summary>
        /// Gets accessible description for ribbonpanel
        /// </summary>
        public override string Description
        {
            get
            {
                return "RibbonPanel";
            }
        }
        /// <summary>
        /// Gets accessible state for RibbonPanel.
        /// </summary>
        /// <remarks>
        /// Invisible if RibbonPanel is not visible.
        /// </remarks>
        public override AccessibleStates State
        {
            get
            {
                // Only Invisible or None is ever reported. A visible panel reports no focus or
                // other state here.
                if (!m_ribbonpanel.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }
        /// <summary>
        /// Gets Accessible Help for ribbonpanel
        /// </summary>
        public override string Help
        {
            get
            {
                return "RibbonPanel";
            }
        }
        /// <summary>
        /// Gets Parent accessible object
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                return base.Parent;
            }
        }
        /// <summary>
        /// Gets Children count in this accessible object
        /// </summary>
        /// <returns>return children count</returns>
        public override int GetChildCount()
        {
            // The children are exactly the direct child controls, in Controls order. Nested
            // controls are reached through each child's own accessible object.
            return m_ribbonpanel.Controls.Count;
        }
        /// <summary>
        /// Gets child accessible object.
        /// </summary>
        /// <param name="index">Child index</param>
        /// <returns>Return specified child object.</returns>
        public override AccessibleObject GetChild(int index)
        {
            // Any index at or above the child count yields null instead of throwing, so a tool
            // walking past the end gets no object.
            if (index < GetChildCount())
            {
                return m_ribbonpanel.Controls[index].AccessibilityObject;
            }
            return null;
        }

        /// <summary>
        /// Gets and sets ribbonpanel value.
        /// </summary>
        public override string Value
        {
            get
            {
                // Setting Value writes straight to the panel's Text.
                return m_ribbonpanel.Text;
            }
            set
            {
                m_ribbonpanel.Text = value;
            }
        }

        /// <summary>
        /// Gets accessible object if it is focused.
        /// </summary>
        /// <returns>Return focused object</returns>
        public override AccessibleObject GetFocused()
        {
            if (m_ribbonpanel.Focused)
            {
                return this;
            }
            return null;
        }

        /// <summary>
        /// Gets accessible object at this specified point.
        /// </summary>
        /// <param name="x">x pos</param>
        /// <param name="y">y pos</param>
        /// <returns>Return accesible object at x,y position</returns>
        public override AccessibleObject HitTest(int x, int y)
        {
            // The screen point is converted to panel client coordinates before the child lookup.
            // GetChildAtPoint expects client coordinates, so passing screen values would miss
            // every child unless the panel sat at the screen origin.
            Control control = m_ribbonpanel.GetChildAtPoint(m_ribbonpanel.PointToClient(new Point(x, y)));
            if (control != null)
            {
                return control.AccessibilityObject;
            }
            // When no child is at the point, which includes points inside the panel but between
            // children, the base lookup decides.
            return base.HitTest(x, y);
        }

    }
}
