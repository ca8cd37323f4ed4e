/*
 * Reports an ImageButton to accessibility clients as a menu button. Its name is the button's Name,
 * and its value is the button's Text, which can be read and written. Its bounds are the client
 * area in screen coordinates, and its state only separates hidden from shown. Parent and hit
 * testing fall back to the base control object, and the object reports itself as focused only
 * while the button has focus.
 */
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    public class ImageButtonAccessibility : Control.ControlAccessibleObject
    {
        private ImageButton m_ImageButton = null;

        public ImageButtonAccessibility(ImageButton imageButton)
            :base(imageButton)
        {
            this.m_ImageButton = imageButton;
        }

        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                return this.m_ImageButton.RectangleToScreen(this.m_ImageButton.ClientRectangle);
            }
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ButtonMenu;
            }
        }

        public override string Name
        {
            get
            {
                return this.m_ImageButton.Name;
            }
        }

        public override string Description
        {
            get
            {
                return "BackStage Naavigation Button";
            }
        }

        /// <summary>
        /// Only visibility is reported: a visible button yields None, so focus and enabled state
        /// are not included.
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                if (!this.m_ImageButton.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }

        public override string Help
        {
            get
            {
                return "BackStage Naavigation Button";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // The container's accessibility object, not the button's own.
                return base.Parent;
            }
        }

        public override string Value
        {
            get
            {
                return this.m_ImageButton.Text;
            }
            // Setting the value writes straight to the button's Text, so a change made through
            // accessibility changes the text the button shows.
            set
            {
                this.m_ImageButton.Text = value;
            }
        }

        /// <summary>
        /// Returns this object only while the button itself holds focus. Otherwise it returns null,
        /// and no focused element is reported.
        /// </summary>
        public override AccessibleObject GetFocused()
        {
            if (this.m_ImageButton.Focused)
                return this;
            return null;
        }

        public override AccessibleObject HitTest(int x, int y)
        {
            return base.HitTest(x, y);
        }
    }
}
