using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Adds accessibility functionality to the <see cref="RadialSlider" />.
    /// </summary>
    public class RadialSliderAcessibleObject : Control.ControlAccessibleObject
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RadialSliderAcessibleObject" /> class.
        /// </summary>
        /// <param name="radialSlider">The radial slider.</param>
        public RadialSliderAcessibleObject(RadialSlider radialSlider) : base(radialSlider)
        {
            // Kept as the concrete slider type so the overrides can read slider-only members such
            // as SliderStyle, NeedleType and Value, which the base control reference does not
            // expose.
            m_RadialSlider = radialSlider;
        }
        #endregion

        #region Private Fields

        private RadialSlider m_RadialSlider;

        #endregion

        #region Overrides

        /// <summary>
        /// Gets the role of the control.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.Slider;
            }
        }

        /// <summary>
        /// Gets the name of the RadialSlider.
        /// </summary>
        public override string Name
        {
            get
            {
                // The name joins the control name, three tab characters and a comma, then the
                // style and needle type, so a screen reader hears the visual configuration along
                // with the name.
                return this.m_RadialSlider.Name + "\t\t\t," + this.m_RadialSlider.SliderStyle.ToString() + "," + this.m_RadialSlider.NeedleType.ToString();
            }
        }

        /// <summary>
        /// Gets the bounds of the RadialSlider.
        /// </summary>
        public override Rectangle Bounds
        {
            get
            {
                // Accessibility clients expect screen coordinates, so the client area is converted
                // here, unlike the parent-relative Bounds used in Description.
                return this.m_RadialSlider.RectangleToScreen(this.m_RadialSlider.ClientRectangle);
            }
        }

        /// <summary>
        /// Gets the description of the accessible object.
        /// </summary>
        public override string Description
        {
            get
            {
                // Comma-separated snapshot read fresh on each call: style, bounds in parent
                // coordinates, the composed Name, focus, enabled state, value and needle type. Any
                // consumer that splits this string depends on the field order.
                return "RadialSlider," + this.m_RadialSlider.SliderStyle.ToString() + "," + this.m_RadialSlider.Bounds.X.ToString() + "," + this.m_RadialSlider.Bounds.Y.ToString() + "," + this.m_RadialSlider.Bounds.Width.ToString() + "," + this.m_RadialSlider.Bounds.Height.ToString() + "," + this.Name + "," + this.m_RadialSlider.Focused.ToString() + "," + this.m_RadialSlider.Enabled.ToString() + "," + this.m_RadialSlider.Value.ToString() + "," + this.m_RadialSlider.NeedleType.ToString();
            }
        }

        /// <summary>
        /// Gets the help of the accessible object.
        /// </summary>
        public override string Help
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the parent of the accessible object.
        /// </summary>
        public override AccessibleObject Parent
        {
            get
            {
                // Assumes the slider is already parented; a slider with no parent makes this throw
                // instead of returning null.
                return this.m_RadialSlider.Parent.AccessibilityObject;
            }
        }

        /// <summary>
        /// Gets the state of the accessible object.
        /// </summary>
        public override AccessibleStates State
        {
            get
            {
                // Only visibility is reported; focus and disabled states are not added to the
                // flags, so an invisible slider reports Invisible alone.
                if (!this.m_RadialSlider.Visible)
                {
                    return AccessibleStates.Invisible;
                }
                return AccessibleStates.None;
            }
        }

        /// <summary>
        /// Gets or sets the value that describes the accessible object.
        /// </summary>
        public override string Value
        {
            get
            {
                // The accessible value is the control's Text rather than its numeric Value, so
                // assistive tools that set it write to Text.
                return this.m_RadialSlider.Text;
            }
            set
            {
                this.m_RadialSlider.Text = value;
            }
        }

        /// <summary>
        /// Gets this object when the slider has focus; otherwise null.
        /// </summary>
        public override AccessibleObject GetFocused()
        {
            // Returning null when unfocused tells the client that focus is not within this object.
            if (this.m_RadialSlider.Focused)
            {
                return this;
            }
            return null;
        }

        #endregion

    }
}
