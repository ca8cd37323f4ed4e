using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;



namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Custom accessible object for Navigation Button
    /// </summary>
    public class ImageButtonAccessibility : Control.ControlAccessibleObject 
    {
        private ImageButton m_ImageButton;

        public ImageButtonAccessibility(ImageButton imageButton) : base(imageButton)
        {
            m_ImageButton = imageButton;
        }
        /// <summary>
        /// Get accesible boinding rectangle for Navigation Button
        /// </summary>
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                // Converts the client area to screen coordinates, because assistive tools work in
                // screen space. A button at client origin inside a form whose client area starts
                // at screen point (100, 200) reports its bounds from (100, 200). Borders outside
                // the client area are not included.
                return m_ImageButton.RectangleToScreen(m_ImageButton.ClientRectangle);
            }
        }
        /// <summary>
        /// Get navigation button role.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                // Reported as a menu button rather than a plain push button, so tools announce it
                // as an entry in the backstage navigation.
                return AccessibleRole.ButtonMenu;
            }
        }
        /// <summary>
        /// Get navigation button name.
        /// </summary>
        public override string Name
        {
            get
            {
                return m_ImageButton.Name;
            }
        }
        /// <summary>
        /// Get navigation button description
        /// </summary>
        public override string Description
        {
            get
            {
                return "BackStage Naavigation Button";
            }
        }
        /// <summary>
        /// Get navigation button state 
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // Visibility is the only state ever reported. Focus, pressed and disabled states
                // are not passed on, so a visible button always reports None.
                if (!m_ImageButton.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }
        /// <summary>
        /// Get navigation button help
        /// </summary>
        public override string Help
        {
            get
            {
                return "BackStage Naavigation Button";
            }
        }
        /// <summary>
        /// Get navigation parent accessible object.
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                return base.Parent;
            }
        }
        /// <summary>
        /// Get/Set navigation button value.
        /// </summary>
        public override string Value
        {
            get
            {
                // Value reads and writes the button's Text, so a tool that sets the value changes
                // the caption shown on screen.
                return m_ImageButton.Text;
            }
            set
            {
                m_ImageButton.Text = value;
            }
        }
        /// <summary>
        /// Get Accessible object if control is focused
        /// </summary>
        public override AccessibleObject GetFocused()
        {
            // Returns null rather than a child when the button is not focused, since the button
            // has no focusable children of its own.
            if (m_ImageButton.Focused)
            {
                return this;
            }
            return null;
        }
        /// <summary>
        /// Get accessible object at specified point.
        /// </summary>
        /// <param name="x">X pos in screen coordinates</param>
        /// <param name="y">Y pos in screen coordinates</param>
        /// <returns>Return the object at X,Y points</returns>
        public override AccessibleObject HitTest(int x, int y)
        {
            // The x and y values are screen coordinates, the same space as Bounds. The lookup is
            // left to the base control object.
            return base.HitTest(x, y);
        }
    }
}
