namespace Syncfusion.Windows.Forms
{
	using Syncfusion.Styles;

	/// <summary>
	/// Defines a <see cref="StyleInfoIdentity"/> for <see cref="ScrollButtonsStyleInfoStore"/>.
	/// </summary>
	public class ScrollButtonsStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Scroll buttons associated with this identity.
		/// </summary>
		private ScrollButtons scrollButtons;

		/// <summary>
		/// Initializes a new instance of the <see cref="ScrollButtonsStyleInfoIdentity"/> class.
		/// </summary>
		/// <param name="ScrollButtons">The scroll buttons.</param>
		public ScrollButtonsStyleInfoIdentity(ScrollButtons ScrollButtons) : base(null, null)
		{
			// A null value is accepted; style changes are then still passed to the base class but
			// no buttons are redrawn.
			this.scrollButtons = ScrollButtons;
		}

		/// <summary>
		/// Gets the base styles.
		/// </summary>
		/// <param name="thisStyleInfo">The this style info.</param>
		/// <returns>IStyleInfo[].</returns>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			// Returning null means these styles inherit from no base style, so any property left
			// unset falls back to defaults from the static data.
			return null;
		}

		/// <summary>
		/// Refreshes the scroll buttons whenever the style changes.
		/// </summary>
		/// <param name="style">The changed style.</param>
		/// <param name="sip">The changed property.</param>
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			// Refresh runs before the base notification, so the buttons are redrawn before any
			// handlers further up the chain react to the change.
			if (this.scrollButtons != null)
				this.scrollButtons.Refresh();
			base.OnStyleChanged(style, sip);
		}
	}
}
