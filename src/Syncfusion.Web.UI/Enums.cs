namespace Syncfusion.Web.UI
{
    public enum PanelSlideType
    {
        None,
        Constant,
        Accelerate,
        Decelerate,
        // The names the tree view's defaults and the snap panel give the constant-speed slide.
        Basic = Constant,
        Linear = Constant
    }

    public enum StaticFilter
    {
        /// <summary>
        /// None is -1 so that 0 can be the first real filter.
        /// </summary>
        None = -1,
        Shadow = 0
    }

    public enum TransitionFilter
    {
        /// <summary>
        /// The transition codes run from 0 to 6 after None at -1.
        /// </summary>
        None = -1,
        /// <summary>
        /// A panel takes the transition of the control that holds it.
        /// </summary>
        Inherit = -2,
        Fade = 0,
        Dissolve = 1,
        Pixelate = 2,
        WipeDown = 3,
        WipeLeft = 4,
        WipeRight = 5,
        WipeUp = 6
    }

    public enum CharacterCasing
    {
        Normal,
        Upper,
        Lower
    }

    public enum MaskedUsageMode
    {
        Normal,
        Numeric
    }

    public enum ReadingOrder
    {
        /// <summary>
        /// Lower-case names match the HTML dir values.
        /// </summary>
        ltr,
        rtl
    }

    public enum TextAlign
    {
        Left,
        Right,
        Center,
        Justify
    }
}
