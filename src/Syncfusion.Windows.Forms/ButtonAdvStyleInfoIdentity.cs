namespace Syncfusion.Windows.Forms
{
	using System.Windows.Forms;
	using Syncfusion.Styles;

    /// <summary>
    /// Represents an identity which distinguishes elements in style sheet.
    /// </summary>
    public class ButtonAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Represents the button property.
        /// </summary>
        private ButtonAdv ButtonAdv;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ButtonAdvStyleInfoIdentity" /> class.
        /// </summary>
        /// <param name="button">The button for which the customization is to be done.</param>
        public ButtonAdvStyleInfoIdentity(ButtonAdv button)
            : base(null, null)
        {
            // The button may be null. OnStyleChanged checks for it before repainting.
            this.ButtonAdv = button;
        }

        /// <summary>
        /// Returns the base style of the button.
        /// </summary>
        /// <param name="thisStyleInfo">The style info.</param>
        /// <returns> The base style.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null means this identity supplies no base styles, so values come only from the
            // style's own store and its default style.
            return null;
        }

        /// <summary>
        /// Occurs when the style changes.
        /// </summary>
        /// <param name="style">The current button styles.</param>
        /// <param name="sip">The property styles.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Control.Refresh invalidates and repaints at once, so a style change shows
            // immediately. With no button, the repaint is skipped but the base notification still
            // runs.
            if (this.ButtonAdv != null)
            {
                this.ButtonAdv.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }
    }
}
