/*
 * Defines the normal tab item look, which holds default, hover, active and pushed state data. Each
 * typed property reads and writes the matching inherited slot, casting on read. CreateStateData
 * maps each state to its own state-data class. Reset restores the base settings and then
 * overwrites eight image-size and text-padding measures.
 */
namespace Syncfusion.Web.UI.WebControls.Tools
{
	using System;
	using System.Web.UI;
	using System.ComponentModel;
	using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;

	using Syncfusion.Web.UI.WebControls.Tools.TabStripControl;

	using Syncfusion.Web.UI.WebControls.Tools.Common;
	/// <summary>
	/// Class which represents TabStrip item look default. Extends TabStripItemLookBase. Provides 4 states: default,hover,active,expanded, 
	/// with their own respective visual properties.
	/// </summary>
	[Serializable]
	public class TabStripItemLookDefault : TabStripItemLookBase
	{
		#region Properties
		/// <summary>
		/// Gets or sets item default state data (visual properties).
		/// </summary>
		[ DefaultValue(typeof (Syncfusion.Web.UI.WebControls.Tools.TabStripControl.DefaultTabStripItemLookStateDataDefault),"(Expand to edit CSS set properties)"),
		PersistenceMode ( System.Web.UI.PersistenceMode.InnerProperty ),
		Browsable ( true ),
		Bindable ( true ),
		Description("Item look default state data. Visual properties of this object are applied to item in it's default state."),
		CategoryEx (CategoryExAttribute.ECategory.Information)]
		public TabStripControl.DefaultTabStripItemLookStateDataDefault StateDataDefault
		{
			get
			{
				// The as cast yields null when the slot holds some other state-data type, for
				// example one assigned through the base property, so callers should check before
				// use.
				return base.StateDataDefault as	TabStripControl.DefaultTabStripItemLookStateDataDefault;
			}
			set
			{
				base.StateDataDefault = value;
			}
		}


		/// <summary>
		/// Gets or sets item hover state data (visual properties).
		/// </summary>
		[ DefaultValue(typeof (Syncfusion.Web.UI.WebControls.Tools.TabStripControl.DefaultTabStripItemLookStateDataHover),"(Expand to edit CSS set properties)"),
		PersistenceMode ( System.Web.UI.PersistenceMode.InnerProperty ),
		Browsable ( true ),
		Bindable ( true ),
		Description("Item look hover state data. Visual properties of this object are applied to item in it's hover state."),
		CategoryEx (CategoryExAttribute.ECategory.Information)]
		public TabStripControl.DefaultTabStripItemLookStateDataHover StateDataHover
		{
			get
			{
				// Null when the inherited hover slot holds anything other than
				// DefaultTabStripItemLookStateDataHover.
				return base.StateDataHover as TabStripControl.DefaultTabStripItemLookStateDataHover;
			}
			set
			{
				base.StateDataHover = value;
			}
		}


		/// <summary>
		/// Gets or sets item active state data (visual properties).
		/// </summary>
		[ DefaultValue(typeof (Syncfusion.Web.UI.WebControls.Tools.TabStripControl.DefaultTabStripItemLookStateDataActive),"(Expand to edit CSS set properties)"),
		PersistenceMode ( System.Web.UI.PersistenceMode.InnerProperty ),
		Browsable ( true ),
		Bindable ( true ),
		Description("Item look active state data. Visual properties of this object are applied to item in it's active state."),
		CategoryEx (CategoryExAttribute.ECategory.Information)]
		public TabStripControl.DefaultTabStripItemLookStateDataActive StateDataActive
		{
			get
			{
				// Null when the inherited active slot holds anything other than
				// DefaultTabStripItemLookStateDataActive.
				return base.StateDataActive as	TabStripControl.DefaultTabStripItemLookStateDataActive;
			}
			set
			{
				base.StateDataActive = value;
			}
		}


		/// <summary>
		/// Gets or sets item expanded state data (visual properties).
		/// </summary>
		[ DefaultValue(typeof (Syncfusion.Web.UI.WebControls.Tools.TabStripControl.DefaultTabStripItemLookStateDataPushed),"(Expand to edit CSS set properties)"),
		PersistenceMode ( System.Web.UI.PersistenceMode.InnerProperty ),
		Browsable ( true ),
		Bindable ( true ),
		Description("Item look expanded state data. Visual properties of this object are applied to item in it's expanded state."),
		CategoryEx (CategoryExAttribute.ECategory.Information)]
		public TabStripControl.DefaultTabStripItemLookStateDataPushed StateDataPushed
		{
			get
			{
				// No pushed slot of its own exists: the property is a typed view of the inherited
				// StateDataExpanded, so writing either one changes the other.
				return StateDataExpanded as	TabStripControl.DefaultTabStripItemLookStateDataPushed;
			}
			set
			{
				StateDataExpanded = value;
			}
		}
		#endregion

	        /// <summary>
	        /// Returns a new object per call, chosen by state, so each state gets its own CSS class
	        /// defaults.
	        /// </summary>
	        protected override ICommonItemCSSSet CreateStateData(ItemState state)
	        {

				// Typed as TabStripItemLookStateData, so every class created below must derive
				// from it.
				TabStripItemLookStateData stateData=null;

				// Four ItemState values are handled; any other value leaves stateData null, and
				// the method returns null.
				switch (state)
				{
					case ItemState.Default: stateData= new TabStripControl.DefaultTabStripItemLookStateDataDefault();break;
					// For example, ItemState.Hover yields a DefaultTabStripItemLookStateDataHover,
					// whose Reset sets the class "tabItemHover".
					case ItemState.Hover: stateData= new TabStripControl.DefaultTabStripItemLookStateDataHover();break;
					case ItemState.Active: stateData= new TabStripControl.DefaultTabStripItemLookStateDataActive();break;
					// The Expanded state is served by the Pushed class, matching the
					// StateDataPushed property above.
					case ItemState.Expanded: stateData= new TabStripControl.DefaultTabStripItemLookStateDataPushed();break;
				}

	            return stateData;
	        }

	    #region Reset()
		/// <summary>
		/// Resets item look to its default settings.
		/// </summary>

		public override void Reset() 
		{
			// The base reset runs first, so the eight measure assignments below win over anything
			// it sets.
			base.Reset ();

			// Every image-size and padding measure comes from the same ConvertStringToUnit call on
			// the same input, so all eight end up with identical values.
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
