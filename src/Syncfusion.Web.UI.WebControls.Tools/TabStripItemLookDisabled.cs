/*
 * Defines the look of a disabled tab item. Its default and hover properties share one state-data
 * type, DisabledTabStripItemLookStateDataDefault, and CreateStateData hands out that same type
 * whatever the state. Reset clears the base settings and then overwrites eight image-size and
 * text-padding measures.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System;
	using System.Web.UI;
	using System.ComponentModel;
	using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
	using Syncfusion.Web.UI.WebControls.Tools.Common;
	using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;

	/// <summary>
	/// Class which represents TabStrip item look disabled. Extends TabStripItemLookBase. Provides default and hover states 
	/// with the disabled visual properties.
	/// </summary>
	[Serializable]
	public class TabStripItemLookDisabled : TabStripItemLookBase
	{
		#region Properties
		/// <summary>
		/// Gets or sets item default state data (visual properties).
		/// </summary>
		[ DefaultValue(typeof (Syncfusion.Web.UI.WebControls.Tools.TabStripControl.DisabledTabStripItemLookStateDataDefault),"(Expand to edit CSS set properties)"),
		PersistenceMode ( System.Web.UI.PersistenceMode.InnerProperty ),
		Browsable ( true ),
		Bindable ( true ),
		Description("Item look default state data. Visual properties of this object are applied to item in it's default state."),
		CategoryEx (CategoryExAttribute.ECategory.Information)]
		public TabStripControl.DisabledTabStripItemLookStateDataDefault StateDataDefault
		{
			get
			{
				// The as cast yields null when the slot holds any other state-data type.
				return base.StateDataDefault as	TabStripControl.DisabledTabStripItemLookStateDataDefault;
			}
			set
			{
				base.StateDataDefault = value;
			}
		}


		/// <summary>
		/// Gets or sets item hover state data (visual properties).
		/// </summary>
		[ DefaultValue(typeof (Syncfusion.Web.UI.WebControls.Tools.TabStripControl.DisabledTabStripItemLookStateDataDefault),"(Expand to edit CSS set properties)"),
		PersistenceMode ( System.Web.UI.PersistenceMode.InnerProperty ),
		Browsable ( true ),
		Bindable ( true ),
		Description("Item look hover state data. Visual properties of this object are applied to item in it's hover state."),
		CategoryEx (CategoryExAttribute.ECategory.Information)]
		public TabStripControl.DisabledTabStripItemLookStateDataDefault StateDataHover
		{
			get
			{
				// Hover uses the disabled default type too, so hovering over a disabled item looks
				// the same unless its values are edited separately.
				return base.StateDataHover as TabStripControl.DisabledTabStripItemLookStateDataDefault;
			}
			set
			{
				base.StateDataHover = value;
			}
		}

		#endregion

		/// <summary>
		/// The state argument is ignored: every state, including active and expanded, gets disabled
		/// default data.
		/// </summary>
		protected override ICommonItemCSSSet CreateStateData(ItemState state)
		{
			// A new instance is made on each call, so states do not share one object, and editing
			// hover data leaves default data unchanged.
			TabStripItemLookStateData stateData=new TabStripControl.DisabledTabStripItemLookStateDataDefault();
			return stateData;
		}

		#region Reset()
		/// <summary>
		/// Resets item look to its default settings.
		/// </summary>
		public override void Reset() 
		{
			// The base reset runs first so the measure assignments below take effect last.
			base.Reset ();

			// Every measure takes the same ConvertStringToUnit result, matching the normal look's
			// Reset.
			this.LeftImageHeight = Shared.Common.Utilities.ConvertStringToUnit("");
			this.LeftImageWidth = Shared.Common.Utilities.ConvertStringToUnit("");
			this.RightImageHeight = Shared.Common.Utilities.ConvertStringToUnit("");
			this.RightImageWidth = Shared.Common.Utilities.ConvertStringToUnit("");
			this.TextPaddingLeft = Shared.Common.Utilities.ConvertStringToUnit("");
			this.TextPaddingRight = Shared.Common.Utilities.ConvertStringToUnit("");
			this.TextPaddingBottom = Shared.Common.Utilities.ConvertStringToUnit("");
			this.TextPaddingTop = Shared.Common.Utilities.ConvertStringToUnit("");
		}

		#endregion

	}
}
