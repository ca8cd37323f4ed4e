/*
 * Describes a floating dock window to accessibility clients as a window. It is invisible when the
 * form is hidden. Its name comes from the hosted dock client's label, or else the form's Name.
 * Bounds covers the form's client area in screen coordinates.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    #region FloatingFormAccessibility
    public class FloatingFormAccessibility : Control.ControlAccessibleObject
    {
        #region private members

        FloatingForm form;

        #endregion

        #region constructor

        public FloatingFormAccessibility(FloatingForm form)
            :
            base(form)
        {
            this.form = form;
        }
        #endregion

        #region public members

        #region properties

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Window;
            }
        }

        public override AccessibleStates State
        {
            get
            {
                // Only visibility is reported; a shown form has no other state flags.
                if (!form.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                {
                    return AccessibleStates.None;
                }
            }
        }
        public override AccessibleObject Parent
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
                return "FloatingForm";
            }
            // Assignments are discarded, so Value always reads "FloatingForm".
            set
            {
            }
        }
        public override string Name
        {
            get
            {
                // Each link is null-checked, and the child must be a DockHostController with a
                // non-empty DockLabel. If any test fails, the name falls back to form.Name.
                if (form.dcInternal != null && form.dcInternal.dcChild != null && form.dcInternal.dcChild is DockHostController && !string.IsNullOrEmpty((form.dcInternal.dcChild as DockHostController).DockLabel))
                {
                    return (form.dcInternal.dcChild as DockHostController).DockLabel;
                }
                return form.Name;
            }
        }
        public override string Description
        {
            get
            {
                if (string.IsNullOrEmpty(this.form.AccessibleDescription))
                {
                    return "FloatingForm";
                }
                else
                {
                    return this.form.AccessibleDescription;
                }
            }
        }
        public override Rectangle Bounds
        {
            get
            {
                // Maps the client rectangle to the screen, so the result covers only the client
                // area and excludes any non-client frame.
                return this.form.RectangleToScreen(this.form.ClientRectangle);
            }
        }
        #endregion

        #endregion
    }
    #endregion
}
