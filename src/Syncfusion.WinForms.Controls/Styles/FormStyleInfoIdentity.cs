/*
 * Ties a style to an SfForm: a change reported for any style property makes the form refresh, then
 * lets the base identity handle the change, and the style has no base styles.
 */
namespace Syncfusion.WinForms.Controls.Styles
{
    using Syncfusion.Styles;

    public class FormStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private SfForm sfForm;

        public FormStyleInfoIdentity(SfForm sfForm)
            : base(null, null)
        {
            this.sfForm = sfForm;
        }

        #region Public Methods

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (this.sfForm != null)
                this.sfForm.RefreshForm();            

            base.OnStyleChanged(style, sip);
        }

        #endregion
    }
}
