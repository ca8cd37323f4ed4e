using Syncfusion.Styles;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the IdentityObject of ToggleButton used for the VisualStyle Manager. 
    /// </summary>
    public class ToggleButtonStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null; OnStyleChanged only refreshes when it is set.
        /// </summary>
        private ToggleButton toggleButton;

        /// <summary>
        /// Constructor instantiates the identity from the specified ToggleButton control. 
        /// </summary>
        /// <param name="button"></param>
        public ToggleButtonStyleInfoIdentity(ToggleButton button)
            : base(null, null)
        {
            // Null owner and property are passed to the base, so this identity stands alone as a
            // top-level style rather than as a sub-object of another style.
            toggleButton = button;
        }

        /// <summary>
        /// This method is called by the VisualStyleManager to obtain the list of StyleInfo 
        /// objects from which this style can inherit values. Identities prepend the base styles 
        /// to the front of the array when inheritance is used. The 0th element in the base style 
        /// array has the lowest precedence & the element with the high precedence number will be 
        /// the highest precedent base style. You must override this to provide the proper list 
        /// of base style objects.
        /// </summary>
        /// <param name="thisStyleInfo"></param>
        /// <returns></returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null means no base styles: values come only from this style and its default style.
            return null;
        }

        /// <summary>
        /// This method is called by the VisualStyle Manager when the value corresponding to a StyleInfoProperty 
        /// in the StyleInfoBase object has changed.  This is the notification that two-way data 
        /// data binding uses to re-synchronize it's values.
        /// The ToggleButton exposes a Style that allows users to assign a different visual style 
        /// information to any ToggleButton without writing any code.  However, the ToggleButton is not 
        /// parented anywhere.  This is to be to notified by the VisualStyleManager when the style
        /// changed so that it can be re-rendered.
        /// </summary>
        /// <param name="style"></param>
        /// <param name="sip"></param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Repaints the control at once on every property change, before the base notification
            // runs.
            if (toggleButton != null)
            {
                toggleButton.Refresh();
            }
            base.OnStyleChanged(style, sip);
        }

    }
}
