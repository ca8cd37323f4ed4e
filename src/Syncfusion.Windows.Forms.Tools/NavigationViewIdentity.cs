using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the NavigationViewVisualStyleInfoIdentity class
    /// </summary>
    public class NavigationViewVisualStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Private Members
        /// <summary>
        /// Represents NavigationView instance
        /// </summary>
        private NavigationView navigationview;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a NavigationViewVisualStyleInfoIdentity class
        /// </summary>
        /// <param name="navigationview"> NavigationView as argument</param>
        public NavigationViewVisualStyleInfoIdentity(NavigationView navigationview)
            : base(null, null)
        {
            // The identity is built with no owner style and no property, so the control reference
            // is the only link back to what must redraw when a style changes.
            this.navigationview = navigationview;
        }

        #endregion
        
        #region Public Methods
        /// <summary>
        /// Gets baseStyleinfo.
        /// </summary>
        /// <param name="thisStyleInfo">styleinfo as an argument</param>
        /// <returns>returns null</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {           
            // Returning null means this identity supplies no base styles, so nothing is inherited
            // through it.
            return null;
        }

        /// <summary>
        /// Triggered whenever the style changes.
        /// </summary>
        /// <param name="style">style as an argument</param>
        /// <param name="sip">StyleInfoProperty as an argument</param>
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, StyleInfoProperty sip)
        {
            // The control may be null when the identity was created without one; the base
            // notification still runs either way.
            if (navigationview != null)
            {
                // Refresh invalidates and repaints at once, so a style change shows up immediately
                // rather than on the next paint.
                navigationview.Refresh();
            }

            // Called after the redraw so base change handling still happens for every change.
            base.OnStyleChanged(style, sip);
        }
        #endregion
    }

    /// <summary>
    /// Represents the NavigationViewInfoSubObjectIdentity class
    /// </summary>
    public class NavigationViewInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {       
        #region Constructor

        /// <summary>
        /// Initializes a NavigationViewInfoSubObjectIdentity class
        /// </summary>
        /// <param name="owner">StyleInfoBase as an argument</param>
        /// <param name="sip">StyleInfoProperty as an argument</param>
        public NavigationViewInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {
        }

        #endregion        
    }
}
