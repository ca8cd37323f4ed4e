/*
 * Identity with no owning style or property: both go to the base as null, GetBaseStyles reports
 * none by returning null, and style-change notices are handed unchanged to the base
 * implementation.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    public class ToolTipControlStyleInfoIdentity : Syncfusion.Styles.StyleInfoSubObjectIdentity
    {
        #region Constructor
        public ToolTipControlStyleInfoIdentity()
            : base(null, null)
        {
        } 
        #endregion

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
