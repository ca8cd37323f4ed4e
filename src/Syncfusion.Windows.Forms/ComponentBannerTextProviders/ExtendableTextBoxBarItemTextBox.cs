/*
 * Does the same job as the combo box version, but for a TextBoxBarItem, whose binding event is
 * TextBoxItemBound. The constructor wires that event and AfterPopupItemPaint to the base class.
 * Each bound text box goes to OnTextBoxBound. After the handle is created, the item's TextBoxValue
 * is sent as a change from null.
 */
using System;
using Syncfusion.Windows.Forms.Tools.XPMenus;

namespace Syncfusion.Windows.Forms.ComponentBannerTextProviders
{
	/// <summary>
	/// Summary description for ExtendableTextBoxBarItemTextBox.
	/// </summary>
	internal class ExtendableTextBoxBarItemTextBox : ExtendableBarItemTextBox
	{
		#region Constructor

		public ExtendableTextBoxBarItemTextBox( Syncfusion.Windows.Forms.Tools.XPMenus.TextBoxBarItem tbBarItem, Syncfusion.Windows.Forms.BannerTextProvider provider) : base( tbBarItem, provider )
		{
			tbBarItem.TextBoxItemBound += new Syncfusion.Windows.Forms.Tools.XPMenus.TextBoxItemBoundEventHandler(TextBoxBarItemTextBoxBound);
			tbBarItem.AfterPopupItemPaint += new Syncfusion.Windows.Forms.Tools.XPMenus.PopupItemPaintEventHandler(TextBoxBarItemAfterPopupItemPaint);
		}
        #endregion

		#region Event Handlers

		/// <summary>
		/// Kept protected so derived classes can reuse it. It sends the bound text box to the base
		/// class's OnTextBoxBound.
		/// </summary>
		protected void TextBoxBarItemTextBoxBound(object sender, TextBoxItemBoundEventArgs  args)
		{
            this.OnTextBoxBound(args.TextBox);
		}
		#endregion // Event Handlers

        #region Overrides

        protected override void ExtandbaleTextBoxHandleCreated(object sender, EventArgs e)
        {
            base.ExtandbaleTextBoxHandleCreated(sender, e);

            TextBoxBarItem textBoxBarItem = (TextBoxBarItem)this.m_barItem;
            // Runs after base handling and passes null as the old value, so the existing
            // TextBoxValue is handled as though it had just been entered.
            this.ExtendableTextBoxTextChanged(sender, new Syncfusion.Windows.Forms.Tools.ValueChangedEventArgs(null, textBoxBarItem.TextBoxValue));
        }

        #endregion

	}
}
