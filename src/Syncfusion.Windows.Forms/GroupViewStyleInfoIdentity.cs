/*
 * Ties a GroupView control to its style so that a style change redraws the control.
 */
namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// StyleInfoSubObject identity for GroupView StyleInfo
	/// </summary>
	public class GroupViewStyleInfoIdentity : Styles.StyleInfoSubObjectIdentity
	{
		Syncfusion.Windows.Forms.Tools.GroupView groupView;

		public GroupViewStyleInfoIdentity(Syncfusion.Windows.Forms.Tools.GroupView groupview)
			: base(null, null)
		{
			this.groupView = groupview;
		}

		public override Styles.IStyleInfo[] GetBaseStyles(Styles.IStyleInfo thisStyleInfo)
		{
			return null;
		}

		public override void OnStyleChanged(Styles.StyleInfoBase style, Styles.StyleInfoProperty sip)
		{
			
			// A null control skips the redraw, and the base notification still runs after any
			// Refresh.
			if (groupView != null)
			{
				groupView.Refresh();
			}
			base.OnStyleChanged(style, sip);
		}
	}
}
