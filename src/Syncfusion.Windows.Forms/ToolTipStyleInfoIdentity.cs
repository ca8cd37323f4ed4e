using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Summary description for ToolTipStyleInfoIdentity.
	/// </summary>
	public class ToolTipStyleInfoIdentity: StyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ToolTipStyleInfoIdentity"/> class.
		/// </summary>
		public ToolTipStyleInfoIdentity(): base(null, null)
		{
		}
	
		/// <summary>
		/// Gets the base styles.
		/// </summary>
		/// <param name="thisStyleInfo">The this style info.</param>
		/// <returns>Base Styles.</returns>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			// Returns no base styles, so tooltip styles resolve only from their own values and
			// defaults.
			return null;
		}

		/// <summary>
		/// Called when [style changed].
		/// </summary>
		/// <param name="style">The style.</param>
		/// <param name="sip">The sip.</param>
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			// Only the base handling runs, and nothing extra happens on a change.
			base.OnStyleChanged (style, sip);
		}
	}
}
