using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the class that contains information about RangeSlider states.
    /// </summary>
    public class RangeSliderStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// The field is named after its type. It is the control that gets repainted when a style
        /// changes, and it may be null.
        /// </summary>
        RangeSlider RangeSlider;

        /// <summary>
        /// Initializes a new instance of the RangeSliderStyleInfoIdentity class for a specified RangeSlider.
        /// </summary>
        /// <param name="rangeslider">The RangeSlider</param>
        public RangeSliderStyleInfoIdentity(RangeSlider rangeslider)
            : base(null, null)
        {
            // The base is given null for both arguments. This identity carries only the slider
            // reference and does not link to a parent style object.
            this.RangeSlider = rangeslider;
        }

        /// <summary>
        /// Manages base styles. 
        /// </summary>
        /// <param name="thisStyleInfo">This style info</param>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles are returned, so property resolution falls back to GetDefaultStyle
            // rather than to a chain of parent styles.
            return null;
        }

        /// <summary>
        /// Refreshes the RangeSlider when a style property has changed.
        /// </summary>
        /// <param name="style">A StyleInfoBase, StyleInfoSubObject object.</param>
        /// <param name="sip">A StyleInfoProperty indicating the property that changed.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {

            // Without a slider, change notification is only passed on to the base class and no
            // repaint happens.
            if (this.RangeSlider != null)
            {
                // Refresh repaints synchronously, so every property set causes its own redraw.
                // Setting many colours in a row repaints many times.
                this.RangeSlider.Refresh();
            }
            base.OnStyleChanged(style, sip);
        }
    }
}
