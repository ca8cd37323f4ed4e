/*
 * Links a StatusBarAdvVisualStyle to the StatusBarAdv it styles, so that a style change repaints
 * that control. It offers no base styles, so nothing is inherited through this identity.
 */
using Syncfusion.Styles;
using System.Security.Permissions;
using System.Windows.Forms;


namespace Syncfusion.Windows.Forms.Tools
{
    #region StatusBarAdvStyleInfoIdentity 
    /// <exclude/>

    public class StatusBarAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Private Members
        /// <summary>
        /// The control to repaint. When it is null, changes go only to the base handler.
        /// </summary>
        StatusBarAdv statusBarAdv;
        #endregion
        #region Constructors
        public StatusBarAdvStyleInfoIdentity(StatusBarAdv button)
            : base(null, null)
        {
            statusBarAdv = button;
        }

        #endregion
        #region Public Methods
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null means a style with this identity has no base styles to fall back on.
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (statusBarAdv != null)
            {
                // Refresh runs before the base notification, so the control is redrawn for every
                // changed property.
                statusBarAdv.Refresh();
            }
            base.OnStyleChanged(style, sip);
        } 
        #endregion
    }
    #endregion
}
