using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Controls.Accessibility
{
    /// <summary>
    /// Defines the <see cref="TitleBarAccessibilityObject" />
    /// </summary>
    public class TitleBarAccessibilityObject : Control.ControlAccessibleObject
    {
        /// <summary>
        /// The form that owns the title bar; bounds and description are taken from it.
        /// </summary>
        private SfForm sfForm;

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleBarAccessibilityObject"/> class.
        /// </summary>
        /// <param name="sfForm">The sfForm<see cref="SfForm"/></param>
        public TitleBarAccessibilityObject(SfForm sfForm) : base(sfForm)
        {
            this.sfForm = sfForm;
        }

        /// <summary>
        /// Gets the Role
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.TitleBar;
            }
        }

        /// <summary>
        /// Gets the Name
        /// </summary>
        public override string Name
        {
            get
            {
                // Fixed name, not localized and not taken from the form.
                return "TitleBar";
            }
        }

        /// <summary>
        /// Gets the Parent
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                // Returns the form's own accessibility object as the parent, which matches
                // FormAccessibilityObject listing the title bar as its last child.
                if (sfForm != null)
                {
                    return sfForm.AccessibilityObject;
                }
                return null;
            }
        }

        /// <summary>
        /// Gets the Description
        /// </summary>
        public override string Description
        {
            get
            {
                return sfForm.AccessibleDescription;
            }
        }

        /// <summary>
        /// Gets the Bounds
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // The top is the form's Y plus TitleBar.Height minus 30, and the height is
                // TitleBar.Height plus 5. For example, a form at Y 100 with a height of 30 gives
                // top 100 and height 35. Both are taken from the form's Location, not from screen
                // coordinates.
                return new Rectangle(sfForm.Location.X, sfForm.Location.Y + sfForm.Style.TitleBar.Height - 30, sfForm.Width, (sfForm.Style.TitleBar.Height + 5));
            }
        }

        /// <summary>
        /// Gets the GetChildCount
        /// </summary>
        /// <returns>Int<see cref="int"/></returns>
        public override int GetChildCount()
        {
            // Always reports three children, with no check on which buttons are actually shown.
            return 3;
        }

        /// <summary>
        /// The GetChild
        /// </summary>
        /// <param name="index">The index<see cref="int"/></param>
        /// <returns>The <see cref="AccessibleObject"/></returns>
        public override AccessibleObject GetChild(int index)
        {
            // Passes the index straight through without a range check and creates a new object on
            // every call.
            return new TitleBarElementAccessibilityObject(sfForm, index);
        }
    }
}
