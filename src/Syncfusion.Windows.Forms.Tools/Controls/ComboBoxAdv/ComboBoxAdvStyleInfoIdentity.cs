using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Style Info Identity for the ComboBoxAdv: a change of its style redraws the box.
    /// </summary>
    public class ComboBoxAdvStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        private ComboBoxAdv comboBox;

        public ComboBoxAdvStyleInfoIdentity(ComboBoxAdv comboBox)
            : base(null, null)
        {
            this.comboBox = comboBox;
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (comboBox != null)
            {
                comboBox.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }
    }
}
