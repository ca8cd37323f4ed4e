namespace Syncfusion.Windows.Forms.Tools
{
    using Syncfusion.Styles;

    /// <summary>
    /// Implements the StyleInfoIdentity interface core.
    /// </summary>
    public class EditableTabStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the EditableTabStyleInfoIdentity class.
        /// </summary>
        public EditableTabStyleInfoIdentity()
            : base(null, null)
        {
        }

        /// <summary>
        /// Gets the base styles.
        /// </summary>
        /// <param name="thisStyleInfo">Represents style information e.g. <see cref="EditableTabStyleInfo"/>.</param>
        /// <returns>Return IStyleInfo.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles are supplied, so unset properties resolve only through the default
            // style.
            return null;
        }

        /// <summary>
        /// Raised when the style has changed.
        /// </summary>
        /// <param name="style">The style which changed.</param>
        /// <param name="sip">Property which changed.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Adds no behaviour of its own; change notification is left entirely to the base
            // identity.
            base.OnStyleChanged(style, sip);
        }
    }
}
