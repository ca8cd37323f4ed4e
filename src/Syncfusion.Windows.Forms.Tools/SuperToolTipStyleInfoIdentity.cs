/*
 * Identity for a style tied to a SuperToolTip instead of an owning style and property: the base
 * gets null for both, and change notices go straight to the base implementation.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    public class SuperToolTipStyleInfoIdentity : Syncfusion.Styles.StyleInfoSubObjectIdentity
    {
        SuperToolTip SuperToolTip;

        #region Constructor
        public SuperToolTipStyleInfoIdentity(SuperToolTip _SuperToolTip)
            : base(null, null)
        {
            this.SuperToolTip = _SuperToolTip;
        } 
        #endregion

        /// <summary>
        /// Returns null instead of an array, so no base styles are supplied for this style.
        /// </summary>
        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            return null;
        }
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
}
