using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Copies theme colors from a PercentTextBoxVisualStyle onto the box's own color properties.
    /// </summary>
    public class PercentTextBoxStyleInfoIdentity : TextBoxExtStyleInfoIdentity
    {
        #region Private Members
        private PercentTextBox percentTextBox;
        #endregion
        /// <summary>
        /// Initializes a new instance of the PercentTextBoxStyleInfoIdentity class.
        /// </summary>
        /// <param name="PercentTextBox">PercentTextBox</param>
        public PercentTextBoxStyleInfoIdentity(PercentTextBox PercentTextBox)
            : base(PercentTextBox)
        {
            percentTextBox = PercentTextBox;
        }
        /// <summary>
        /// Gets the base styles of the given style. The PercentTextBox has none.
        /// </summary>
        /// <param name="thisStyleInfo">IStyleInfo</param>
        /// <returns>returns the IStyleInfo array</returns>

        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            return null;
        }
        /// <summary>
        /// OnStyleChanged method has been overridden to apply properties to the PercentTextBox
        /// </summary>
        /// <param name="style">StyleInfoBase</param>
        /// <param name="sip">StyleInfoProperty</param>
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Copies happen only under a visual-style based theme, from a
            // PercentTextBoxVisualStyle, with a non-null property; any other style leaves the
            // colors alone.
            if (percentTextBox != null && ThemeHelper.IsVisualStyleBasedTheme(this.percentTextBox) && style is PercentTextBoxVisualStyle && sip != null)
            {
                // Names match exactly and case-sensitively; an unlisted property copies nothing.
                if (sip.PropertyName == "NegativeForeColor")
                {
                    this.percentTextBox.NegativeColor = (style as PercentTextBoxVisualStyle).NegativeForeColor;
                }
                else if (sip.PropertyName == "ZeroForeColor")
                {
                    this.percentTextBox.ZeroColor = (style as PercentTextBoxVisualStyle).ZeroForeColor;
                }
                else if (sip.PropertyName == "ReadOnlyBackColor")
                {
                    this.percentTextBox.ReadOnlyBackColor = (style as PercentTextBoxVisualStyle).ReadOnlyBackColor;
                }
            }
            // Redraws after every style change while a box is attached, even if no color was
            // copied.
            if (this.percentTextBox != null)
                this.percentTextBox.Refresh();
            // The base handler runs only after the copy and the redraw.
            base.OnStyleChanged(style, sip);
        }
    }
}
