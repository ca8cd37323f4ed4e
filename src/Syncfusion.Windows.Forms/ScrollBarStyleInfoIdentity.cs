/*
 * Ties a scrollbar style to the control that draws it: the identity reports no base styles, and
 * each style change repaints the held control and then passes the change on to the base identity.
 */
namespace Syncfusion.Windows.Forms
{
    using System.Windows.Forms;
    using Syncfusion.Styles;

    /// <inheritdoc/>
    public class ScrollBarStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Specifies the ScrollControl.
        /// </summary>
        private Control sfScrollControl;

        /// <inheritdoc cref="ScrollBarStyleInfoIdentity"/>
        public ScrollBarStyleInfoIdentity(Control scrollControl)
            : base(null, null)
        {
            sfScrollControl = scrollControl;
        }

        /// <inheritdoc/>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <inheritdoc/>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // A null control only skips the repaint; the base notification below still runs.
            if (sfScrollControl != null)
            {
                sfScrollControl.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }
    }
}
