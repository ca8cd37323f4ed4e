using Syncfusion.Styles;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Style info identity for the multi column combo box style info
    /// </summary>
    public class MultiColumnComboBoxStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Represents MulyiColumCombobox
        /// </summary>
        private MultiColumnComboBox comboBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="MultiColumnComboBoxStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="comboBox">The combo box.</param>
        public MultiColumnComboBoxStyleInfoIdentity(MultiColumnComboBox comboBox)
            : base(null, null)
        {
            // A null combo box means style changes are not redrawn.
            this.comboBox = comboBox;
        }

        /// <summary>
        /// Represents the base style collection
        /// </summary>
        /// <param name="thisStyleInfo">The this style info.</param>
        /// <returns></returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // No base styles, so lookups fall through to the default style.
            return null;
        }

        /// <summary>
        /// Occurs when the style info property is changed
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // The cast to Control makes this call the Windows Forms Refresh on the control.
            if (comboBox != null)
            {
                comboBox.Refresh();
            }

            // The base notification runs after the redraw.
            base.OnStyleChanged(style, sip);
        }
    }

   
}
