namespace Syncfusion.Windows.Forms

{
    /// <summary>
    /// This class implements the StyleSubObjectIdentity for the suggestion item.
    /// </summary>
    public class SuggestionItemStyleInfoIdentity : Syncfusion.Styles.StyleInfoSubObjectIdentity
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="SuggestionItemStyleInfoIdentity"/> class.
        /// </summary>

        public SuggestionItemStyleInfoIdentity() : base(null, null)
        {
        }


        /// <summary>
        /// Gets all styles that this style is derived from.
        /// </summary>
        /// <param name="thisStyleInfo">
        /// The this Style Info.
        /// </param>
        /// <returns>
        /// Returns null.
        /// </returns>
        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            // Returning null rather than an empty array tells the styling layer that no base
            // styles exist, so every property value comes from this style or its defaults. Base
            // styles would have to be added here to inherit values.
            return null;
        }

        /// <summary>
        /// Gets called when a Style changed notification was received.
        /// </summary>
        /// <param name="style">
        /// The style.
        /// </param>
        /// <param name="sip">
        /// The sip.
        /// </param>
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Change handling stays with the base class, so notifications still reach the shared
            // styling layer. Dropping this call would stop dependent styles from being notified.
            base.OnStyleChanged(style, sip);
        }
    }
}
