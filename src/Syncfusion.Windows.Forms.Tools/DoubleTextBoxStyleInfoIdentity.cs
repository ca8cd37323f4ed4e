using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Copies theme colors from an IntegerTextBoxVisualStyle onto the box's own color properties.
    /// </summary>
    public class DoubleTextBoxStyleInfoIdentity : TextBoxExtStyleInfoIdentity
    {
        #region Private Members
        private DoubleTextBox doubleTextBox;
        #endregion
        /// <summary>
        /// Initializes a new instance of the DoubleTextBoxStyleInfoIdentity class.
        /// </summary>
        /// <param name="DoubleTextBox">DoubleTextBox</param>
        public DoubleTextBoxStyleInfoIdentity(DoubleTextBox DoubleTextBox)
            : base(DoubleTextBox)
        {
            doubleTextBox = DoubleTextBox;
        }
        /// <summary>
        /// Gets the base styles of the given style. The DoubleTextBox has none.
        /// </summary>
        /// <param name="thisStyleInfo">IStyleInfo</param>
        /// <returns>returns the IStyleInfo array</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }
        /// <summary>
        /// OnStyleChanged method has been overridden to apply properties to the DoubleTextBox
        /// </summary>
        /// <param name="style">StyleInfoBase</param>
        /// <param name="sip">StyleInfoProperty</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Copies happen only under a visual-style based theme, from a
            // DoubleTextBoxVisualStyle, with a non-null property; any other style leaves the
            // colors alone.
            if (this.doubleTextBox != null && ThemeHelper.IsVisualStyleBasedTheme(this.doubleTextBox) && style is DoubleTextBoxVisualStyle && sip != null)
            {
                // Names match exactly and case-sensitively; an unlisted property copies nothing.
                if (sip.PropertyName == "NegativeForeColor")
                {
                    this.doubleTextBox.NegativeColor = (style as DoubleTextBoxVisualStyle).NegativeForeColor;
                }
                else if (sip.PropertyName == "ZeroForeColor")
                {
                    this.doubleTextBox.ZeroColor = (style as DoubleTextBoxVisualStyle).ZeroForeColor;
                }
                else if (sip.PropertyName == "ReadOnlyBackColor")
                {
                    this.doubleTextBox.ReadOnlyBackColor = (style as DoubleTextBoxVisualStyle).ReadOnlyBackColor;
                }
            }
            // Redraws after every style change while a box is attached, even if no color was
            // copied.
            if (this.doubleTextBox != null)
                this.doubleTextBox.Refresh();
            // The base handler runs only after the copy and the redraw.
            base.OnStyleChanged(style, sip);
        }
    }
}
