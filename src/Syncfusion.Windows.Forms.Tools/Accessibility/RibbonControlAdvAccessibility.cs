/*
 * Exposes a RibbonControlAdv as a property-page accessible object whose children are the ribbon's
 * child controls, in Controls order. Name and Description pack several ribbon properties into
 * comma-separated strings. Hit testing maps a screen point to the child control under it.
 * Navigating to the first child jumps to the selected tab when there is one.
 */
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object for <see cref="RibbonControlAdv"/>.
    /// </summary>
    public class RibbonControlAdvAccessibility : Control.ControlAccessibleObject
    {
        private RibbonControlAdv m_ribbon = null;

        public RibbonControlAdvAccessibility(RibbonControlAdv ribbon)
            : base(ribbon)
        {
            this.m_ribbon = ribbon;
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                return this.m_ribbon.RectangleToScreen(this.m_ribbon.ClientRectangle);
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.PropertyPage;
            }
        }

        public override string Name
        {
            get
            {
                // Name is the control name, four tab characters, a comma, then the ribbon style
                // name, another comma and the number of header main items. Example: a ribbon named
                // ribbon1 with 4 main items gives ribbon1, four tabs, then ",", the style name,
                // and ",4".
                return this.m_ribbon.Name + "\t\t\t\t," + this.m_ribbon.RibbonStyle.ToString() + "," + this.m_ribbon.Header.MainItems.Count.ToString();
            }
        }       

        public override string Description
        {
            get
            {   
                // Description lists these values, separated by commas: the literal
                // RibbonControlAdv, the style, the text, the bounds X, Y, width and height, the
                // name, whether focus is inside the ribbon, and whether the ribbon is enabled.
                return "RibbonControlAdv," + this.m_ribbon.RibbonStyle.ToString() 
                + "," + this.m_ribbon.Text.ToString() + "," + this.m_ribbon.Bounds.X.ToString() 
                + "," + this.m_ribbon.Bounds.Y.ToString() + "," + this.m_ribbon.Bounds.Width.ToString()
                + "," + this.m_ribbon.Bounds.Height.ToString() + "," + this.m_ribbon.Name.ToString()
                + "," + this.m_ribbon.ContainsFocus.ToString() + "," + this.m_ribbon.Enabled.ToString();
            }            
        }

        /// <summary>
        /// Current state of accessible object.
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                if (!this.m_ribbon.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }

        /// <summary>
        /// Help string of accessibility object
        /// </summary>
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the parent accessible object
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                // This returns the accessibility object of the ribbon's container.
                return base.Parent;
            }
        }

        public override int GetChildCount()
        {
            return this.m_ribbon.Controls.Count;
        }

        public override AccessibleObject GetChild(int index)
        {
            // Only the upper bound is checked here. An index at or above Controls.Count yields
            // null, and any other index goes to the Controls indexer.
            if (index < this.GetChildCount())
            {
                return this.m_ribbon.Controls[index].AccessibilityObject;
            }
            return null;
        }

        public override string Value
        {
            get
            {
                return this.m_ribbon.Text;
            }
            set
            {
                this.m_ribbon.Text = value;
            }
        }

        public override AccessibleObject GetFocused()
        {
            if (this.m_ribbon.Focused)
                return this;
            return null;
        }

        public override AccessibleObject GetSelected()
        {
            // When a tab is selected, this returns the ribbon's own control accessibility object
            // rather than the tab's.
            if (this.m_ribbon.SelectedTab != null)
                return this.m_ribbon.AccessibilityObject;
            return base.GetSelected();
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // The screen point is turned into ribbon client coordinates so that GetChildAtPoint
            // can find a direct child control. When there is no child at that point, the base hit
            // test answers.
            Control child = this.m_ribbon.GetChildAtPoint(this.m_ribbon.PointToClient(
                new System.Drawing.Point(x, y)));
            if (child != null)
            {
                return child.AccessibilityObject;
            }
            return base.HitTest(x, y);
        }

        public override AccessibleObject Navigate(AccessibleNavigation navdir)
        {
            switch (navdir)
            {
                // FirstChild goes to the selected tab when one exists. Every other case uses the
                // base navigation.
                case AccessibleNavigation.FirstChild:
                    // Needs at least one child control as well as a selected tab; otherwise the
                    // base navigation handles FirstChild too.
                    if (this.GetChildCount() > 0 && this.m_ribbon.SelectedTab != null)
                    {
                        return this.m_ribbon.SelectedTab.AccessibilityObject;
                    }
                    break;
            }
            return base.Navigate(navdir);
        }

    }
}
