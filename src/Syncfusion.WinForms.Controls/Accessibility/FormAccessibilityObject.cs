using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.WinForms.Controls.Accessibility
{
    /// <summary>
    /// Defines the <see cref="FormAccessibilityObject" />
    /// </summary>
    public class FormAccessibilityObject : Control.ControlAccessibleObject
    {
        /// <summary>
        /// The form this object describes; the other properties read their answers from it.
        /// </summary>
        private SfForm sfForm;

        /// <summary>
        /// Initializes a new instance of the <see cref="FormAccessibilityObject"/> class.
        /// </summary>
        /// <param name="sfForm">The sfForm<see cref="SfForm"/></param>
        public FormAccessibilityObject(SfForm sfForm) : base(sfForm)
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
                // Always reports Window, whatever the form's state.
                return AccessibleRole.Window;
            }
        }

        /// <summary>
        /// Gets the Name
        /// </summary>
        public override string Name
        {
            get
            {
                // Uses only AccessibleName, so it is empty when that has not been set, even if the
                // form has text.
                return this.sfForm.AccessibleName;
            }
        }

        /// <summary>
        /// Gets the Parent
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                // A top-level form has no parent control, so it has no accessible parent here.
                if (this.sfForm.Parent != null)
                {
                    return this.sfForm.Parent.AccessibilityObject;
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
                return this.sfForm.AccessibleDescription;
            }
        }

        /// <summary>
        /// Gets the Bounds
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                return this.sfForm.Bounds;
            }
        }

        /// <summary>
        /// Gets the GetChildCount
        /// </summary>
        /// <returns>Int<see cref="int"/></returns>
        public override int GetChildCount()
        {
            // One more than the number of child controls, for the title bar that is added as the
            // last child.
            return this.sfForm.Controls.Count + 1;
        }

        /// <summary>
        /// The GetChild
        /// </summary>
        /// <param name="index">The index<see cref="int"/></param>
        /// <returns>The <see cref="AccessibleObject"/></returns>
        public override AccessibleObject GetChild(int index)
        {
            // Indexes 0 to Count-1 map to the child controls in order, and index Count maps to the
            // title bar; any other index gets null.
            if (index >= 0 && index < this.sfForm.Controls.Count)
            {
                return sfForm.Controls[index].AccessibilityObject;
            }
            else if (index == this.sfForm.Controls.Count)
            {
                // A new title bar object is created on each call, so repeated calls never return
                // the same instance.
                return new TitleBarAccessibilityObject(sfForm);
            }
            return null;
        }
    }
}
