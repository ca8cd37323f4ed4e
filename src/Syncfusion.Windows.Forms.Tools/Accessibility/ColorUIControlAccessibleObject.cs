/*
 * Exposes a ColorUIControl to accessibility clients as a pane, reading each property from the
 * control when it is asked for. ColorPickerButtonAccessibleObject.HitTest creates one of these for
 * the button's color UI.
 */
using System.Windows.Forms;
using System.Drawing;


namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    public class ColorUIControlAccessibleObject : Control.ControlAccessibleObject
    {
        private ColorUIControl colorUIControl;
        public ColorUIControlAccessibleObject(ColorUIControl owner) : base(owner)
        {
            this.colorUIControl = owner;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Pane;
            }
        }

        public override string Name
        {
            get
            {
                // There is no fallback here, unlike the button, so an unset Name is passed through
                // unchanged.
                return this.colorUIControl.Name;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // The client area is converted to screen coordinates, as accessibility clients
                // expect.
                return this.colorUIControl.RectangleToScreen(this.colorUIControl.ClientRectangle);
            }
        }

        public override string Description
        {
            get
            {
                // AccessibleDescription is returned unchanged, so this can be null when none is
                // set.
                return this.colorUIControl.AccessibleDescription;
            }
        }

        public override string Help
        {
            get
            {
                return "ColorUI control";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return this.colorUIControl.Parent.AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                // The pane is reported as Focusable, while the button reports Focused.
                return AccessibleStates.Focusable;
            }
        }

        public override string Value
        {
            get
            {
                return "Selected Color : " + this.colorUIControl.SelectedColor.Name.ToString();
            }
        }

    }
}
