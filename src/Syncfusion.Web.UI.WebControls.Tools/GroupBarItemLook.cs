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
	/// Visual look properties subset for group bar items.
	/// </summary>
	[Serializable]
	public class GroupBarItemLook : GroupBarItemLookBase
	{
		/// <summary>
		/// States containre for item look's default state data. Visual properties of this data are applied to item in it's default state.
		/// </summary>
		[
		Bindable( true ),
		Com.Designers.CategoryEx( Com.Designers.CategoryExAttribute.ECategory.Default ),
		DefaultValue( typeof( GroupBarControl.GroupBarItemLookStateData ), "(Expand to edit CSS set properties)" ),
		Description( "Item look default state data. Visual properties of this object are applied to item in it's default state." ),
		Browsable( true ),
		PersistenceMode( PersistenceMode.InnerProperty ),
		]
		public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItemLookStateData StateDataDefault
		{
			// The getter returns the base value with no cast. It compiles only because the base
			// property's declared type already fits GroupBarItemLookStateData.
			get
			{
				return base.StateDataDefault;
			}
			set
			{
				base.StateDataDefault = value;
			}
		}

		/// <summary>
		/// States containre for item look's hover state data. Visual properties of this data are applied to item in it's hover state.
		/// </summary>
		[
		Bindable( true ),
		Com.Designers.CategoryEx( Com.Designers.CategoryExAttribute.ECategory.Default ),
		DefaultValue( typeof( GroupBarControl.GroupBarItemLookStateData ), "(Expand to edit CSS set properties)" ),
		Description( "Item look hover state data. Visual properties of this object are applied to item in it's hover state." ),
		Browsable( true ),
		PersistenceMode( PersistenceMode.InnerProperty ),
		]
		public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItemLookStateData StateDataHover
		{
			get
			{
				return base.StateDataHover;
			}
			set
			{
				base.StateDataHover = value;
			}
		}

		/// <summary>
		/// States containre for item look's pushed state data. Visual properties of this data are applied to item in it's pushed state.
		/// </summary>
		[
		Bindable( true ),
		Com.Designers.CategoryEx( Com.Designers.CategoryExAttribute.ECategory.Default ),
		DefaultValue( typeof( GroupBarControl.GroupBarItemLookStateData ), "(Expand to edit CSS set properties)" ),
		Description( "Item look pushed state data. Visual properties of this object are applied to item in it's pushed state." ),
		Browsable( true ),
		PersistenceMode( PersistenceMode.InnerProperty ),
		]
		public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItemLookStateData StateDataPushed
		{
			get
			{
				return base.StateDataPushed;
			}
			set
			{
				base.StateDataPushed = value;
			}
		}

		/// <summary>
		/// States containre for item look's expanded state data. Visual properties of this data are applied to item in it's expanded state.
		/// </summary>
		[
		Bindable( true ),
		Com.Designers.CategoryEx( Com.Designers.CategoryExAttribute.ECategory.Default ),
		DefaultValue( typeof( GroupBarControl.GroupBarItemLookStateData ), "(Expand to edit CSS set properties)" ),
		Description( "Item look expanded state data. Visual properties of this object are applied to item in it's expanded state." ),
		Browsable( true ),
		PersistenceMode( PersistenceMode.InnerProperty ),
		]
		public new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItemLookStateData StateDataExpanded
		{
			get
			{
				return base.StateDataExpanded;
			}
			set
			{
				base.StateDataExpanded = value;
			}
		}

		/// <summary>
		/// Every state gets the same plain GroupBarItemLookStateData type, because state is
		/// ignored. The typed StateData properties depend on the base storing these objects
		/// unchanged.
		/// </summary>
		protected override Common.ICommonItemCSSSet CreateStateData( Common.ItemState state )
		{
			Tls.GroupBarControl.GroupBarItemLookStateData data = new Syncfusion.Web.UI.WebControls.Tools.GroupBarControl.GroupBarItemLookStateData();
			return data;
		}

		/// <summary>
		/// The base reset runs first, then the image sizes and text paddings are cleared. A later
		/// base reset therefore cannot bring back values set here.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			// Each size is set from an empty string instead of a literal unit, so it takes
			// whatever value the utility gives for empty input.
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
