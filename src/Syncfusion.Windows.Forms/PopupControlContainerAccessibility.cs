/*
 * Exposes a PopupControlContainer to accessibility clients as a menu popup, reading bounds, name,
 * text and visibility from the wrapped control at each query. Value reads and writes the control's
 * Text, and hit testing hands back a child control's own accessible object when a child lies under
 * the point.
 */
namespace Syncfusion.Windows.Forms
{
    public class PopupControlContainerAccessibility : System.Windows.Forms.Control.ControlAccessibleObject
    {
        private PopupControlContainer m_PopupControlContainer;

        public PopupControlContainerAccessibility(PopupControlContainer PopupControlContainer) : base(PopupControlContainer)
        {
            this.m_PopupControlContainer = PopupControlContainer;
        }
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // Only the client area is reported, converted to screen coordinates; the
                // non-client border is left out.
                return this.m_PopupControlContainer.RectangleToScreen(this.m_PopupControlContainer.ClientRectangle);
            }
        }
        public override System.Windows.Forms.AccessibleRole Role
        {
            get
            {
                return System.Windows.Forms.AccessibleRole.MenuPopup;
            }
        }
        public override string Name
        {
            get
            {
                return this.m_PopupControlContainer.Name;
            }
        }
        public override string Description
        {
            get
            {
                return "PopupControlContainer";
            }
        }
        public override System.Windows.Forms.AccessibleStates State
        {
            get
            {
                // Only two states are ever reported, so focus or other states of the control are
                // not combined in here.
                if (!this.m_PopupControlContainer.Visible)
                {
                    return System.Windows.Forms.AccessibleStates.Invisible;
                }
                return System.Windows.Forms.AccessibleStates.None;
            }
        }
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }
        public override System.Windows.Forms.AccessibleObject Parent
        {
            get
            {
                return base.Parent;
            }
        }
        public override string Value
        {
            get
            {
                return this.m_PopupControlContainer.Text;
            }
            set
            {
                this.m_PopupControlContainer.Text = value;
            }
        }
        public override System.Windows.Forms.AccessibleObject GetFocused()
        {
            // Returns null when focus sits on a child rather than on the container itself.
            if (this.m_PopupControlContainer.Focused)
            {
                return this;
            }
            return null;
        }
        public override System.Windows.Forms.AccessibleObject GetSelected()
        {
            return base.GetSelected();
        }
        public override System.Windows.Forms.AccessibleObject HitTest(int x, int y)
        {
            // Accessibility clients pass screen coordinates, while GetChildAtPoint expects client
            // ones; for example, with the client origin at screen (100,50), the point (110,60)
            // becomes (10,10).
            System.Windows.Forms.Control child = this.m_PopupControlContainer.GetChildAtPoint(this.m_PopupControlContainer.PointToClient(new System.Drawing.Point(x, y)));
            if (child != null)
            {
                return child.AccessibilityObject;
            }
            // No child under the point, so the base lookup decides.
            return base.HitTest(x, y);
        }
    }
}
