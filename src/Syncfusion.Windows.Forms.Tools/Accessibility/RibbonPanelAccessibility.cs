using System;
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Represents the standard accessibility for the RibbonPanel
    /// </summary>
    public class RibbonPanelAccessibility : Control.ControlAccessibleObject
    {
        private RibbonPanel m_ribbonpanel;

        public RibbonPanelAccessibility(RibbonPanel ribbonpanel)
            : base(ribbonpanel)
        {
            m_ribbonpanel = ribbonpanel;
        }

        /// <summary>
        /// It returns the Bounds of the RibbonPanel
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                return m_ribbonpanel.RectangleToScreen(m_ribbonpanel.ClientRectangle);
            }
        }

        /// <summary>
        /// It returns the Role of the RibbonPanel
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }

        /// <summary>
        /// It returns the Name of the RibbonPanel
        /// </summary>
        public override string Name
        {
            get
            {
                return "Lower Ribbon";
            }
        }

        /// <summary>
        /// It returns the Desription of the RibbonPanel
        /// </summary>
        public override string Description
        {
            get
            {
                return "RibbonPanel";
            }
        }

        /// <summary>
        /// It returns the Visibility of the RibbonPanel
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                if (!m_ribbonpanel.Visible)
                    return AccessibleStates.Invisible;

                return AccessibleStates.None;
            }
        }

        public override string Help
        {
            get
            {
                return "RibbonPanel";
            }
        }

        /// <summary>
        /// It returns the Parent of the RibbonPanel
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                return base.Parent;
            }
        }

        /// <summary>
        /// It returns the ChildCount of the RibbonPanel
        /// </summary>
        public override int GetChildCount()
        {
            if (m_ribbonpanel.Controls != null)
            {
                // One slot is added after the child controls: indexes below Controls.Count give
                // strip objects and index Controls.Count gives PanelAccessible. With 2 controls
                // the count is 3.
                return (m_ribbonpanel.Controls.Count + 1);
            }
            else
            {
                return base.GetChildCount();
            }
        }

        /// <summary>
        /// It returns the child for the given index of the RibbonPanel
        /// </summary>
        public override AccessibleObject GetChild(int index)
        {
            if (m_ribbonpanel.Controls != null && index < m_ribbonpanel.Controls.Count)
            {
                // Assumes every child control is a ToolStripEx; any other control type yields null
                // here and then fails when its property is read.
                return (m_ribbonpanel.Controls[index] as ToolStripEx).ToolStripExAccessibility;
            }

            if (m_ribbonpanel.Controls != null && index == m_ribbonpanel.Controls.Count)
            {
                return m_ribbonpanel.PanelAccessible;
            }

            // Indexes past Controls.Count, and negative indexes that fail both checks, get null.
            return null;
        }

        /// <summary>
        /// Gets or sets the Value for the given Object.
        /// </summary>
        public override string Value
        {
            get
            {
                return m_ribbonpanel.Text;
            }
            set
            {
                m_ribbonpanel.Text = value;
            }
        }

        public override AccessibleObject GetFocused()
        {
            if (m_ribbonpanel.Focused)
                return this;

            return null;
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // HitTest receives screen coordinates, so the point is mapped to client space before
            // the child lookup.
            Control ctrl = m_ribbonpanel.GetChildAtPoint(m_ribbonpanel.PointToClient(new Point(x, y)));
            if (ctrl != null)
                return ctrl.AccessibilityObject;

            // Points that are not over a child control fall back to the base hit test.
            return base.HitTest(x, y);
        }

    }
}
