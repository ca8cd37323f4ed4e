using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Re present Identity for FonsListBox
    /// </summary>
    public class FontListBoxStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null; then a style change does not redraw anything.
        /// </summary>
        private FontListBox fontListBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="FontListBoxStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="FontListBox">The font list box.</param>
        public FontListBoxStyleInfoIdentity(FontListBox FontListBox)
            : base(null, null)
        {
            this.fontListBox = FontListBox;
        }

        /// <summary>
        /// Represent parent style info instance
        /// </summary>
        /// <param name="thisStyleInfo">The this style info.</param>
        /// <returns></returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles, so unset values come from the default style.
            return null;
        }

        /// <summary>
        /// Occurs whent he style info property value is changed
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Redraws the list so a changed style shows at once.
            if (fontListBox != null)
            {
                fontListBox.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }
}
}
