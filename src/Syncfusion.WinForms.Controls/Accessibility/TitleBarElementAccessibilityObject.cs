/*
 * Exposes one part of an SfForm's title bar to accessibility clients: index 0, 1 and 2 stand for
 * the minimize, maximize and close buttons, and any other index for the whole title bar. The index
 * fixed at construction picks the name and the bounds, while the parent and description come from
 * the form.
 */
using System.Windows.Forms;

namespace Syncfusion.WinForms.Controls.Accessibility
{
    public class TitleBarElementAccessibilityObject : AccessibleObject
    {
        private SfForm sfForm;

        /// <summary>
        /// Not range-checked, so any value other than 0, 1 or 2 falls through to the
        /// whole-title-bar name and bounds.
        /// </summary>
        private int index;

        public TitleBarElementAccessibilityObject(SfForm sfForm, int index)
        {
            this.sfForm = sfForm;
            this.index = index;
        }

        public override AccessibleRole Role => AccessibleRole.TitleBar;

        public override string Name
        {
            get
            {
                if (index == 0)
                {
                    return "Minimize";
                }

                if (index == 1)
                {
                    return "Maximize";
                }

                if (index == 2)
                {
                    return "Close";
                }

                return "TitleBar";
            }
        }

        public override AccessibleObject Parent
        {
            get
            {
                // The form's own accessibility object is the accessible parent, whether or not the
                // form has a parent control.
                if (sfForm != null)
                {
                    return sfForm.AccessibilityObject;
                }

                return null;
            }
        }

        /// <summary>
        /// Read from the form, so every element of the same form reports one shared description.
        /// </summary>
        public override string Description => sfForm.AccessibleDescription;

        /// <summary>
        /// screen - coord
        /// </summary>
        public override System.Drawing.Rectangle Bounds
        {
            get
            {
                if (index == 0)
                {
                    // The button rectangle is in the form's client coordinates and is converted to
                    // screen coordinates here.
                    System.Drawing.Rectangle r = sfForm.RectangleToScreen(sfForm.TitleBar.MinimizeRect);
                    if (sfForm.TitleBarTextControl != null)
                    {
                        return r;
                    }

                    // Without a TitleBarTextControl, the rectangle moves up by its height plus 5
                    // and loses 5 in height, e.g. (100, 40, 30, 20) becomes (100, 15, 30, 15).
                    return new System.Drawing.Rectangle(r.X, r.Y - r.Height - 5, r.Width, r.Height - 5);
                }

                if (index == 1)
                {
                    System.Drawing.Rectangle r2 = sfForm.RectangleToScreen(sfForm.TitleBar.MaximizeRect);
                    if (sfForm.TitleBarTextControl != null)
                    {
                        return r2;
                    }

                    return new System.Drawing.Rectangle(r2.X, r2.Y - r2.Height - 5, r2.Width, r2.Height - 5);
                }

                if (index == 2)
                {
                    System.Drawing.Rectangle r3 = sfForm.RectangleToScreen(sfForm.TitleBar.CloseRect);
                    if (sfForm.TitleBarTextControl != null)
                    {
                        return r3;
                    }

                    return new System.Drawing.Rectangle(r3.X, r3.Y - r3.Height - 5, r3.Width, r3.Height - 5);
                }

                // Uses the form's Location directly rather than a client-to-screen conversion,
                // with the form's width and the styled title bar height.
                return new System.Drawing.Rectangle(sfForm.Location.X, sfForm.Location.Y, sfForm.Width, sfForm.Style.TitleBar.Height);
            }
        }
    }
}
