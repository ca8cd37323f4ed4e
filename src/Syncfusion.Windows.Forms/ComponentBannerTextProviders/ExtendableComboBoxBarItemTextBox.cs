/*
 * Connects a ComboBoxBarItem to banner text handling. The constructor subscribes to the item's
 * TextBoxBound and AfterPopupItemPaint events. When the item binds a text box, that box is passed
 * to the base class's OnTextBoxBound. When the text box handle is created, the item's current
 * value is sent through the text-changed path.
 */
using System;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Syncfusion.Windows.Forms.ComponentBannerTextProviders
{
	/// <summary>
	/// Summary description for ExtendableComboBoxBarItemTextBox.
	/// </summary>
	internal class ExtendableComboBoxBarItemTextBox : ExtendableBarItemTextBox
	{
		#region Constructor

		public ExtendableComboBoxBarItemTextBox(Syncfusion.Windows.Forms.Tools.XPMenus.ComboBoxBarItem cbBarItem, Syncfusion.Windows.Forms.BannerTextProvider provider) : base( cbBarItem, provider )
		{
			// Passes each text box the item binds on to OnTextBoxBound in the base class.
			cbBarItem.TextBoxBound += new Syncfusion.Windows.Forms.Tools.XPMenus.TextBoxBoundEventHandler(ComboBoxBarItemTextBoxBound);
			cbBarItem.AfterPopupItemPaint += new Syncfusion.Windows.Forms.Tools.XPMenus.PopupItemPaintEventHandler(TextBoxBarItemAfterPopupItemPaint);
		}
        #endregion

		#region Event Handlers

		private void ComboBoxBarItemTextBoxBound(object sender, TextBoxBoundEventArgs args)
		{
            this.OnTextBoxBound(args.TextBox);
		}
		#endregion // Event Handlers

        #region Overrides

        protected override void ExtandbaleTextBoxHandleCreated(object sender, EventArgs e)
        {
            // Base handling runs first, so the replayed value below arrives after the base class
            // has set up its handle state.
            base.ExtandbaleTextBoxHandleCreated(sender, e);

            ComboBoxBarItem comboBoxBarItem = (ComboBoxBarItem)this.m_barItem;
            // Reports the item's current TextBoxValue as a change from null, so text already
            // present when the handle appears is treated like a new edit.
            this.ExtendableTextBoxTextChanged(sender, new Syncfusion.Windows.Forms.Tools.ValueChangedEventArgs(null, comboBoxBarItem.TextBoxValue));
        }

        #endregion
	}
}
