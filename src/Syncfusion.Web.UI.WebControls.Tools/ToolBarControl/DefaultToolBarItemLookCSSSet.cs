using System;
using System.ComponentModel;

using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl.Designers;

using System.Web.UI;


namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl {
	#region ItemLooks...

	#region class DefaultToolBarItemLookCSSSetDefault
	/// -----------------------------------------------------------------------------
	/// <summary>
	/// Represents the default CSS classes of a toolbar item
	/// </summary>
	/// -----------------------------------------------------------------------------
	[Serializable(), TypeConverter(typeof(ItemLookCSSExpandableObjectConverter))] 
	public class DefaultToolBarItemLookCSSSetDefault : ToolBarItemLookCSSSet
	{
		/// <summary>
		/// Sets the look back to its default classes. Each value here must match the DefaultValue
		/// attribute on its property, or the designer will persist unchanged values and mark
		/// changed ones as default.
		/// </summary>
		protected override void Reset()
		{
			// The base reset runs first so that the values below overwrite whatever the base set
			// assigns.
			base.Reset();
			ImageContainerCSSClass = "toolbarImageContainer";
			ImageCSSClass = "toolbarImage";
			TextCellCSSClass = "toolbarTextCell";
			ImageCellCSSClass = "toolbarImageCell";
			// An empty ImageURL is the default and matches DefaultValue(""), so no image is
			// persisted unless one is set.
			ImageURL = "";
			TextCSSClass = "toolbarContainerText";
			ItemCSSClass = "toolbarItem";
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ItemCSSClass
		/// </summary>
		/// <remarks>
		/// Override ItemCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarItem")) , 
		] 
		public override string ItemCSSClass
		{
			// The override exists only to carry a DefaultValue that differs from the base one. Get
			// and set pass straight through.
			get{return base.ItemCSSClass;}
			set{base.ItemCSSClass = value;}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override TextCellCSSClass
		/// </summary>
		/// <remarks>
		/// Override TextCellCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarTextCell")) , 
		] 
		public override string TextCellCSSClass
		{
			get{return base.TextCellCSSClass;}
			set{base.TextCellCSSClass = value;}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ImageCellCSSClass
		/// </summary>
		/// <remarks>
		/// Override ImageCellCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarImageCell")) , 
		] 
		public override string ImageCellCSSClass
		{
			get{return base.ImageCellCSSClass;}
			set{base.ImageCellCSSClass = value;}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ImageContainerCSSClass
		/// </summary>
		/// <remarks>
		/// Override ImageContainerCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarImageContainer")) , 
		] 
		public override string ImageContainerCSSClass
		{
			get{return base.ImageContainerCSSClass;}
			set{base.ImageContainerCSSClass = value;}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ImageCSSClass
		/// </summary>
		/// <remarks>
		/// Override ImageCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarImage")) , 
		] 
		public override string ImageCSSClass
		{
			get{return base.ImageCSSClass;}
			set{base.ImageCSSClass = value;}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ImageURL
		/// </summary>
		/// <remarks>
		/// Override ImageURL with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("")) , 
		] 
		public override string ImageURL
		{
			get{return base.ImageURL;}
			set{base.ImageURL = value;}
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override TextCSSClass
		/// </summary>
		/// <remarks>
		/// Override TextCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarContainerText")) , 
		] 
		public override string TextCSSClass
		{
			get{return base.TextCSSClass;}
			set{base.TextCSSClass = value;}
		}
	}
	#endregion

	#region class DefaultToolBarItemLookCSSSetHover
	/// -----------------------------------------------------------------------------
	/// <summary>
	/// Represents the CSS classes of a hovered toolbar item
	/// </summary>
	/// -----------------------------------------------------------------------------
	[Serializable(), TypeConverter(typeof(ItemLookCSSExpandableObjectConverter))] 
	public class DefaultToolBarItemLookCSSSetHover : DefaultToolBarItemLookCSSSetDefault
	{
		/// <summary>
		/// Keeps every default class from the normal look and replaces only the item class. The
		/// DefaultValue on ItemCSSClass below must stay "toolbarItemHover" to match.
		/// </summary>
		protected override void Reset()
		{
			base.Reset();
			// Has to follow base.Reset(), which sets ItemCSSClass to "toolbarItem". Swapping the
			// order would leave the hover look using the normal class.
			ItemCSSClass = "toolbarItemHover";
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ItemCSSClass
		/// </summary>
		/// <remarks>
		/// Override ItemCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarItemHover")) , 
		] 
		public override string ItemCSSClass
		{
			get{return base.ItemCSSClass;}
			set{base.ItemCSSClass = value;}
		}
	}
	#endregion

	#region class DefaultToolBarItemLookCSSSetActive
	/// -----------------------------------------------------------------------------
	/// <summary>
	/// Represents the CSS classes of an active toolbar item
	/// </summary>
	/// -----------------------------------------------------------------------------
	[Serializable(), TypeConverter(typeof(ItemLookCSSExpandableObjectConverter))] 
	public class DefaultToolBarItemLookCSSSetActive : DefaultToolBarItemLookCSSSetDefault
	{
		/// <summary>
		/// Same pattern as the hover look. Only ItemCSSClass differs, and its DefaultValue must
		/// stay "toolbarItemActive".
		/// </summary>
		protected override void Reset()
		{
			base.Reset();
			ItemCSSClass = "toolbarItemActive";
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ItemCSSClass
		/// </summary>
		/// <remarks>
		/// Override ItemCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarItemActive")) , 
		] 
		public override string ItemCSSClass
		{
			get{return base.ItemCSSClass;}
			set{base.ItemCSSClass = value;}
		}
	}
	#endregion

	#region class DefaultToolBarItemLookCSSSetPushed
	/// -----------------------------------------------------------------------------
	/// <summary>
	/// Represents the CSS classes of a pushed toolbar item
	/// </summary>
	/// -----------------------------------------------------------------------------
	[Serializable(), TypeConverter(typeof(ItemLookCSSExpandableObjectConverter))] 
	public class DefaultToolBarItemLookCSSSetPushed : DefaultToolBarItemLookCSSSetDefault
	{
		/// <summary>
		/// Same pattern as the hover look. Only ItemCSSClass differs, and its DefaultValue must
		/// stay "toolbarItemPushed".
		/// </summary>
		protected override void Reset()
		{
			base.Reset();
			ItemCSSClass = "toolbarItemPushed";
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ItemCSSClass
		/// </summary>
		/// <remarks>
		/// Override ItemCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarItemPushed")) , 
		] 
		public override string ItemCSSClass
		{
			get{return base.ItemCSSClass;}
			set{base.ItemCSSClass = value;}
		}
	}
	#endregion

	#region class DisabledToolBarItemLookCSSSetDefault
	/// -----------------------------------------------------------------------------
	/// <summary>
	/// Represents the CSS classes of a disabled toolbar item
	/// </summary>
	/// -----------------------------------------------------------------------------
	[Serializable(), TypeConverter(typeof(ItemLookCSSExpandableObjectConverter))] 
	public class DisabledToolBarItemLookCSSSetDefault : DefaultToolBarItemLookCSSSetDefault
	{
		/// <summary>
		/// Same pattern as the hover look. Only ItemCSSClass differs, and its DefaultValue must
		/// stay "toolbarItemDisabled".
		/// </summary>
		protected override void Reset()
		{
			base.Reset();
			// Overwrites the "toolbarItem" set by base.Reset(), so this line must stay after that
			// call.
			ItemCSSClass = "toolbarItemDisabled";
		}
		/// -----------------------------------------------------------------------------
		/// <summary>
		/// Override ItemCSSClass
		/// </summary>
		/// <remarks>
		/// Override ItemCSSClass with default styles
		/// </remarks>
		/// -----------------------------------------------------------------------------
		[		
		 System.ComponentModel.DefaultValue(("toolbarItemDisabled")) , 
		] 
		public override string ItemCSSClass
		{
			get{return base.ItemCSSClass;}
			set{base.ItemCSSClass = value;}
		}
	}
	#endregion

	#endregion
}
