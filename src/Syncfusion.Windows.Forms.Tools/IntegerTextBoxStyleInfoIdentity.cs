using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    public class IntegerTextBoxStyleInfoIdentity : TextBoxExtStyleInfoIdentity
    {
        #region Private Members
        private IntegerTextBox integerTextBox;
        #endregion
        /// <summary>
        /// Initializes a new instance of the IntegerTextBoxStyleInfoIdentity class.
        /// </summary>
        /// <param name="IntegerTextBox">IntegerTextBox</param>
        public IntegerTextBoxStyleInfoIdentity(IntegerTextBox IntegerTextBox)
            : base(IntegerTextBox)
        {
            this.integerTextBox = IntegerTextBox;
        }

        /// <summary>
        /// Gets the base styles of the given style. The IntegerTextBox has none.
        /// </summary>
        /// <param name="thisStyleInfo">IStyleInfo</param>
        /// <returns>returns the IStyleInfo array</returns>

        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            return null;
        }
        /// <summary>
        /// OnStyleChanged method has been overridden to apply properties to the IntegerTextBox
        /// </summary>
        /// <param name="style">StyleInfoBase</param>
        /// <param name="sip">StyleInfoProperty</param>
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Copies happen only under a visual-style based theme, from an
            // IntegerTextBoxVisualStyle, with a non-null property; any other style leaves the
            // colors alone.
            if (this.integerTextBox != null && ThemeHelper.IsVisualStyleBasedTheme(this.integerTextBox) && style is IntegerTextBoxVisualStyle && sip != null)
            {
                // Names match exactly and case-sensitively; an unlisted property copies nothing.
                if (sip.PropertyName == "NegativeForeColor")
                {
                    this.integerTextBox.NegativeColor = (style as IntegerTextBoxVisualStyle).NegativeForeColor;
                }
                else if (sip.PropertyName == "ZeroForeColor")
                {
                    this.integerTextBox.ZeroColor = (style as IntegerTextBoxVisualStyle).ZeroForeColor;
                }
                else if (sip.PropertyName == "ReadOnlyBackColor")
                {
                    this.integerTextBox.ReadOnlyBackColor = (style as IntegerTextBoxVisualStyle).ReadOnlyBackColor;
                }
            }
            // Redraws after every style change while a box is attached, even if no color was
            // copied.
            if (this.integerTextBox != null)
                this.integerTextBox.Refresh();
            // The base handler runs only after the copy and the redraw.
            base.OnStyleChanged(style, sip);
        }
    }
}
