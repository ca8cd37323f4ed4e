/*
 * Presents a ComboDropDown control to accessibility clients as a combo box, with its screen
 * bounds, a name and description built from its current state, and hit tests that are routed to
 * child controls. Every value is read from the wrapped control on each call, so it matches the
 * control's state when it is queried.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Windows.Forms;
    using System.Drawing;

    public class ComboDropDownAccessibility : Control.ControlAccessibleObject
    {
        private ComboDropDown m_ComboDropDown;
        public ComboDropDownAccessibility(ComboDropDown ComboDropDown) : base(ComboDropDown)
        {
            m_ComboDropDown = ComboDropDown;
        }

        public override Rectangle Bounds
        {
            // ClientRectangle is in client coordinates, but accessibility clients expect screen
            // coordinates, hence the conversion.
            get { return m_ComboDropDown.RectangleToScreen(m_ComboDropDown.ClientRectangle); }
        }

        public override AccessibleRole Role
        {
            get { return AccessibleRole.ComboBox; }
        }

        public override string Name
        {
            get
            {
                // Joins the control name, a run of three tabs, then the text and style separated
                // by commas.
                return m_ComboDropDown.Name + "\t\t\t," + m_ComboDropDown.Text + "," + m_ComboDropDown.Style.ToString();
            }
        }

        public override string Description
        {
            get
            {
                return "ComboDropDown," + m_ComboDropDown.Style.ToString() + m_ComboDropDown.Text.ToString() + "," + m_ComboDropDown.PopupControl.ToString() + "," + m_ComboDropDown.Bounds.X.ToString() + "," + m_ComboDropDown.Bounds.Y.ToString() + "," + m_ComboDropDown.Bounds.Width.ToString() + "," + m_ComboDropDown.Bounds.Height.ToString() + "," + m_ComboDropDown.Name.ToString() + "," + m_ComboDropDown.ContainsFocus.ToString() + "," +
                    m_ComboDropDown.Enabled.ToString();
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            // Accessibility clients pass screen coordinates, which must be converted to client
            // coordinates before GetChildAtPoint.
            Control hitTest = m_ComboDropDown.GetChildAtPoint(m_ComboDropDown.PointToClient(new Point(x, y)));

            if (hitTest != null)
            {
                return hitTest.AccessibilityObject;
            }
            else
            {
                // The point is over no child control, so the base class decides.
                return base.HitTest(x, y);
            }
        }
    }
}
