using System.Windows.Forms;
using Syncfusion.Styles;
namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Links a tick-control style to the one control it belongs to, so that a style change repaints
	/// that control. The style has no parent or owner sub-object; both are passed to the base as
	/// null.
	/// </summary>
	public class TickControlStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
        /// <summary>
        /// Only one of these two fields is set, depending on which constructor ran. The other stays
        /// null.
        /// </summary>
        private CheckBoxAdv checkBoxAdv;
        private RadioButtonAdv radioButtonAdv;
        /// <summary>
        /// Initializes a new instance of the <see cref="TickControlStyleInfoIdentity"/> class.
        /// </summary>
        /// <param name="CheckBox">Reference to an associated <see cref="CheckBoxAdv"/> control.</param>
        public TickControlStyleInfoIdentity(CheckBoxAdv CheckBox)
            : base(null, null)
        {
            // A null argument is accepted. Style changes then repaint nothing.
            this.checkBoxAdv = CheckBox;
        }

       
        /// <summary>
        /// This is the radio button counterpart of the CheckBoxAdv constructor.
        /// </summary>
        public TickControlStyleInfoIdentity(RadioButtonAdv RadioButton)
            : base(null, null)
        {
            // Same null rule as the CheckBoxAdv constructor: a null control means no repaint on
            // style changes.
            this.radioButtonAdv = RadioButton;
        }


		/// <summary>
		/// Gets the base styles.
		/// </summary>
		/// <param name="thisStyleInfo">An <see cref="StyleInfo"/> instance from which to derive the base style values.</param>
		/// <returns>Parent style when a style value is in derived style.</returns>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			// There are no base styles, so every value comes from this style itself or from the
			// defaults of the static table.
			return null;
		}

        /// <summary>
        /// Called when [style changed].
        /// </summary>
        /// <param name="style">The style.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Each control is checked separately, so a style built from either constructor works.
            if (this.checkBoxAdv != null)
            {
                // Refresh invalidates the control and repaints it at once, so the new look appears
                // before this call returns.
                this.checkBoxAdv.Refresh();
            }
            if (this.radioButtonAdv != null)
            {
                this.radioButtonAdv.Refresh();
            }
            // The base handler is called after the repaint, so the control has already been
            // redrawn by the time it runs.
            base.OnStyleChanged(style, sip);
        }
	}
}
