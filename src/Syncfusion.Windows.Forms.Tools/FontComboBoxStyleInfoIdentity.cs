using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    #region FontComboBoxStyleInfoIdentity

    /// <summary>
    /// Style Info Identity for the FontComboBox.
    /// </summary>
    public class FontComboBoxStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null; in that case a style change does not trigger a redraw.
        /// </summary>
        private FontComboBox comboBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontComboBoxStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        public FontComboBoxStyleInfoIdentity(FontComboBox comboBox)
            : base(null, null)
        {
            this.comboBox = comboBox;
        }

        /// <summary>
        /// Parent StyleInfo instance
        /// </summary>
        /// <param name="thisStyleInfo"></param>
        /// <returns></returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles, so lookups fall through to the default style.
            return null;
        }

        /// <summary>
        /// Called when Syle Info property value is changed.
        /// </summary>
        /// <param name="style"></param>
        /// <param name="sip"></param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // The control is redrawn first so the new style is painted, and the base notification
            // runs afterwards.
            if (comboBox != null)
            {
                comboBox.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }
    }
    #endregion
}
