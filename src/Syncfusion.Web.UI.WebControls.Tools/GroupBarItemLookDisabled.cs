/*
 * Defines the look of disabled group bar items on top of GroupBarItemLookBase. The default and
 * hover state data are re-exposed as DisabledGroupBarItemLookStateDataDefault and persisted as
 * inner properties. CreateStateData builds that disabled type for every state, so the typed
 * getters' casts succeed on data it creates. Reset restores the base look, then clears image sizes
 * and text paddings.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI;

using Syncfusion.Web.UI.WebControls.Shared.Common;

using UT = Syncfusion.Web.UI.WebControls.Shared.Common.Utilities;
using Com = Syncfusion.Web.UI.WebControls.Shared.Common;
using Tls = Syncfusion.Web.UI.WebControls.Tools;


namespace Syncfusion.Web.UI.WebControls.Tools
{
	/// <summary>
	/// Visual look properties subset for disabled Group bar items.
	/// </summary>
	[Serializable]
	public class GroupBarItemLookDisabled : GroupBarItemLookBase
	{
		/// <summary>
		/// Disabled GroupBar item look default state data. Visual properties of this data are applied to item in it's default state.
		/// </summary>
		[
		Bindable( true ),
		Com.Designers.CategoryEx( Com.Designers.CategoryExAttribute.ECategory.Default ),
		DefaultValue( typeof( GroupBarControl.DisabledGroupBarItemLookStateDataDefault ), "(Expand to edit CSS set properties)" ),
		Description( "Item look default state data. Visual properties of this object are applied to item in it's default state." ),
		Browsable( true ),
		PersistenceMode( PersistenceMode.InnerProperty ),
		]
		public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DisabledGroupBarItemLookStateDataDefault StateDataDefault
		{
			get
			{
				// The as cast yields null when the stored default data is not a
				// DisabledGroupBarItemLookStateDataDefault, such as data assigned through the base
				// type.
				return base.StateDataDefault as Tls.GroupBarControl.DisabledGroupBarItemLookStateDataDefault;
			}
			set
			{
				base.StateDataDefault = value;
			}
		}

		/// <summary>
		/// Disabled GroupBar item look hover state data. Visual properties of this data are applied to item in it's hover state.
		/// </summary>
		[
		Bindable( true ),
		Com.Designers.CategoryEx( Com.Designers.CategoryExAttribute.ECategory.Default ),
		DefaultValue( typeof( GroupBarControl.DisabledGroupBarItemLookStateDataDefault ), "(Expand to edit CSS set properties)" ),
		Description( "Item look hover state data. Visual properties of this object are applied to item in it's hover state." ),
		Browsable( true ),
		PersistenceMode( PersistenceMode.InnerProperty ),
		]
		public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DisabledGroupBarItemLookStateDataDefault StateDataHover
		{
			get
			{
				// Same cast as the default getter, so hover data of another type reads back as
				// null.
				return base.StateDataHover as Tls.GroupBarControl.DisabledGroupBarItemLookStateDataDefault;
			}
			set
			{
				base.StateDataHover = value;
			}
		}

		protected override Common.ICommonItemCSSSet CreateStateData( Common.ItemState state )
		{
			// The state argument is ignored, so every state gets the disabled type; the local is
			// typed as GroupBarItemLookStateData, which the disabled class derives from.
			Tls.GroupBarControl.GroupBarItemLookStateData data = new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.DisabledGroupBarItemLookStateDataDefault();
			return data;
		}

		public override void Reset()
		{
			// Runs first so the assignments below override whatever the base reset sets for image
			// sizes and text paddings.
			base.Reset();
			LeftImageHeight = UT.ConvertStringToUnit( "" );
			LeftImageWidth = UT.ConvertStringToUnit( "" );
			RightImageHeight = UT.ConvertStringToUnit( "" );
			RightImageWidth = UT.ConvertStringToUnit( "" );
			TextPaddingLeft = UT.ConvertStringToUnit( "" );
			TextPaddingRight = UT.ConvertStringToUnit( "" );
			TextPaddingBottom = UT.ConvertStringToUnit( "" );
			TextPaddingTop = UT.ConvertStringToUnit( "" );
		}


	}
}
