/*
 * Exposes a ColorPickerButton to accessibility clients as a drop-down button. Name, description,
 * bounds and selected color are read from the owning control on each query, so they track later
 * changes to it. Whenever the button's color UI exists, hit testing returns a new accessible
 * object for it, whatever point is asked about.
 */
using System.Windows.Forms;
using System.Drawing;


namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    public class ColorPickerButtonAccessibleObject : Control.ControlAccessibleObject
    {
        private ColorPickerButton colorPickerButton;
        public ColorPickerButtonAccessibleObject(ColorPickerButton owner) : base(owner)
        {
            this.colorPickerButton = owner;           
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.ButtonDropDown;
            }
        }

        public override string Name
        {
            get
            {
                // The control's Name is used only when AccessibleName is null; an empty
                // AccessibleName is still returned as is.
                if (this.colorPickerButton.AccessibleName != null)
                    return this.colorPickerButton.AccessibleName;
                return this.colorPickerButton.Name;
            }
        }

        public override Rectangle Bounds
        {
            get
            {
                // Accessible bounds are in screen coordinates, so the client rectangle is
                // converted before it is returned.
                return this.colorPickerButton.RectangleToScreen(this.colorPickerButton.ClientRectangle);
            }
        }

        public override string Description
        {
            get
            {
                if (this.colorPickerButton.AccessibleDescription != null)
                    return this.colorPickerButton.AccessibleDescription;
                // Without an explicit description, a fixed label is joined with the text that
                // ColorGroups' ToString produces.
                return "ColorPickerButton," + (this.colorPickerButton.ColorGroups).ToString();
            }
        }

        public override string Help
        {
            get
            {
                return "ColorPickerButton Control";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return this.colorPickerButton.Parent.AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                return AccessibleStates.Focused;
            }
        }

        public override string Value
        {
            get
            {
                // For a selected Color.Red this yields "Selected Color : Red".
                return "Selected Color : " + this.colorPickerButton.SelectedColor.Name.ToString();
            }
        }

        public override AccessibleObject HitTest(int x, int y)
        {

            // x and y matter only when colorUI is null; otherwise each call builds a fresh wrapper
            // for the color UI.
            if (this.colorPickerButton.colorUI != null)
            {
                return new ColorUIControlAccessibleObject(this.colorPickerButton.colorUI);
            }

            return base.HitTest(x, y);
        }
    }
}
