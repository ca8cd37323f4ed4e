/*
 * Presents a ColorDlgAdv to accessibility clients as a focusable dialog. Its name, bounds and
 * selected color are read live from the dialog on each query, and its parent is the accessibility
 * object of the dialog's m_colorPicker.
 */
using System;
using System.Windows.Forms;
using System.Drawing;



namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Represents Color Dialog Accessible Object
    /// </summary>
    public class ColorDialogAccessibleObject : AccessibleObject
    {
        /// <summary>
        /// The dialog that every property reads from. It is set once in the constructor and must be
        /// non-null, because each property uses it without a check.
        /// </summary>
        private ColorDlgAdv colorDlgAdv;

        public ColorDialogAccessibleObject(ColorDlgAdv owner)
        {
            colorDlgAdv = owner;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Dialog;
            }
        }

        public override string Name
        {
            get
            {
                return colorDlgAdv.Name;
            }
        }
        public override Rectangle Bounds
        {
            get
            {
                return colorDlgAdv.Bounds;
            }
        }
        public override string Description
        {
            get
            {
                return "Color Dialog";
            }
        }
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                return (colorDlgAdv.m_colorPicker).AccessibilityObject;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                return AccessibleStates.Focusable;
            }
        }

        public override string Value
        {
            get
            {
                // Built from Color.Name, so a known color reads like "Selected Color : Red" and a
                // color without a name shows its hex ARGB name instead.
                return "Selected Color : " + colorDlgAdv.Color.Name.ToString();
            }
        }
    }
}
