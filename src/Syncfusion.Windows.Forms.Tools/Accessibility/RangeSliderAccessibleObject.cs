using System;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools.Accessibility;

namespace Syncfusion.Windows.Forms.Tools.Accessibility
{
    /// <summary>
    /// Accessible object to implement accessibility for <see cref="RangeSlider"/>.
    /// <seealso cref="RangeSlider"/>
    /// </summary>
    public class RangeSliderAccessibleObject : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Holds the control given to the constructor; every property reads live values from it, so
        /// nothing here is cached.
        /// </summary>
        RangeSlider rangeSlider = null;

        /// <summary>
        /// Accessible Object for <see cref="RangeSlider"/>.
        /// </summary>
        public RangeSliderAccessibleObject(RangeSlider owner)
            : base(owner)
        {
            this.rangeSlider = owner;
        }

        /// <summary>
        /// Get accessible object role.
        /// </summary>
        public override System.Windows.Forms.AccessibleRole Role
        {
            get
            {
                return System.Windows.Forms.AccessibleRole.Slider;
            }
        }

        /// <summary>
        /// Gets <see cref="RangeSlider"/> AccessibleName object.
        /// </summary>
        public override string Name
        {
            get
            {
                return this.rangeSlider.AccessibleName;
            }
        }

        /// <summary>
        /// Bounding rectangle of AccessibleObject.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // Client area converted to screen coordinates, because accessibility clients
                // expect bounds in screen space.
                return this.rangeSlider.RectangleToScreen(this.rangeSlider.ClientRectangle);
            }
        }

        /// <summary>
        /// Description of AccessibleObject.
        /// </summary>
        public override string Description
        {
            get
            {
                return this.rangeSlider.AccessibleDescription;
            }
        }

        /// <summary>
        /// Accessible context help information
        /// </summary>
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the parent accessible object.
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                // Reads the owner's Parent on every call, so this throws if the slider has not yet
                // been added to a container.
                return this.rangeSlider.Parent.AccessibilityObject;
            }
        }

        /// <summary>
        /// Current state of the AccessibleObject.
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // Always reports only Focusable, whatever the slider's visibility or enabled
                // state.
                return AccessibleStates.Focusable;
            }
        }

        /// <summary>
        /// Value of AccessibleObject.
        /// </summary>
        public override string Value
        {
            get
            {
                // Reports both thumbs in one string; for example SliderMin 10 and SliderMax 40
                // give "Range start: 10 Range end : 40".
                return "Range start: " + rangeSlider.SliderMin.ToString() + 
                    " Range end : " + rangeSlider.SliderMax.ToString();
            }
        }
    }
}
