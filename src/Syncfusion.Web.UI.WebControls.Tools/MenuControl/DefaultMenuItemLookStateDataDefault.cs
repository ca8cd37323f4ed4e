using System;
using System.Web.UI;
using System.ComponentModel;
using System.Runtime;

using Syncfusion.Web.UI.WebControls.Tools.Common.Designers;

namespace Syncfusion.Web.UI.WebControls.Tools.MenuControl
{
	/// <summary>
	/// Represents a state data for the default state look of the item used by Menu control.
	/// </summary>
	[Serializable()]
	[TypeConverter( typeof( ItemLookStateDataTypeConverter ) )]
	public class DefaultMenuItemLookStateDataDefault: MenuItemLookStateData
	{
		#region Methods

		/// <summary>
		/// Resets all static fields.
		/// </summary>
        public override void Reset()
		{
			// The base reset runs first so the defaults assigned below are not cleared by it.
			base.Reset ();

			//from abstract class
			LeftImageCellCSSClass		= MenuItemLookDefaults.LeftImageCellCSSClass;
			// TextCellCSSClass and LeftImageCellCSSClass share the same default class name, so
			// both cells are styled the same unless one is changed.
			TextCellCSSClass			= MenuItemLookDefaults.TextCellCSSClass;
			RightImageCellCSSClass		= MenuItemLookDefaults.RightImageCellCSSClass;
			TextContainerCSSClass		= MenuItemLookDefaults.TextContainerCSSClass;
			LeftImageContainerCSSClass	= MenuItemLookDefaults.LeftImageContainerCSSClass;
			RightImageContainerCSSClass	= MenuItemLookDefaults.RightImageContainerCSSClass;
			LeftImageCSSClass			= MenuItemLookDefaults.LeftImageCSSClass;
			RightImageCSSClass			= MenuItemLookDefaults.RightImageCSSClass;

			// Subclasses call this method and then overwrite only ItemCSSClass, so every state
			// keeps these part classes.
			ItemCSSClass				= MenuItemLookDefaults.ItemCSSClass;
		}

		#endregion Methods

		#region Overridden properties

		/// <summary>
		/// Gets or sets css class for the whole item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.ItemCSSClass )]
		public override string ItemCSSClass
		{ 
			// Overridden only so the DefaultValue attribute matches what Reset assigns; the
			// designer skips persisting values equal to it.
			get{ return base.ItemCSSClass;}
			set{ base.ItemCSSClass = value;}
		}

		/// <summary>
		/// Gets or sets css class for the left image table cell in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.LeftImageCellCSSClass )]
		public override string LeftImageCellCSSClass
		{ 
			// Each DefaultValue in this class must stay equal to the value Reset assigns, or the
			// designer persists defaults and misses changes.
			get{ return base.LeftImageCellCSSClass;}
			set{ base.LeftImageCellCSSClass = value;}
		}

		/// <summary>
		/// Gets or sets css class for left image container in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.LeftImageContainerCSSClass )]
		public override string LeftImageContainerCSSClass
		{ 
			get{ return base.LeftImageContainerCSSClass;}
			set{ base.LeftImageContainerCSSClass = value;}
		}

		/// <summary>
		/// Gets or sets css class for image in left image container in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.LeftImageCSSClass )]
		public override string LeftImageCSSClass
		{ 
			get{ return base.LeftImageCSSClass;}
			set{ base.LeftImageCSSClass = value;}
		}

		/// <summary>
		/// Gets or sets css class for the right image table cell in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.RightImageCellCSSClass )]
		public override string RightImageCellCSSClass
		{ 
			get{ return base.RightImageCellCSSClass; }
			set{ base.RightImageCellCSSClass = value; }
		}

		/// <summary>
		/// Gets or sets css class for right image container in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.RightImageContainerCSSClass )]
		public override string RightImageContainerCSSClass
		{ 
			get{ return base.RightImageContainerCSSClass; }
			set{ base.RightImageContainerCSSClass = value; }
		}

		/// <summary>
		/// Gets or sets css class for image in right image container in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.RightImageCSSClass )]
		public override string RightImageCSSClass
		{ 
			get{ return base.RightImageCSSClass; }
			set{ base.RightImageCSSClass = value; }
		}

		/// <summary>
		/// Gets or sets the URL to an image to display in the right image cell of the item.
		/// </summary>
		[DefaultValue( "" )]
		public override string RightImageURL
		{ 
			get{ return base.RightImageURL; }
			set
			{
                // The image URL has no default in Reset, so its DefaultValue is the empty string.
                base.RightImageURL = value;
			}
		}

		/// <summary>
		/// Gets or sets css class for the text table cell in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.TextCellCSSClass )]
		public override string TextCellCSSClass
		{ 
			get{ return base.TextCellCSSClass; }
			set{ base.TextCellCSSClass = value; }
		}

		/// <summary>
		/// Gets or sets the URL to an image to display in the left image cell of the item.
		/// </summary>
		[DefaultValue( "" )]
		public override string LeftImageURL
		{ 
			get{ return base.LeftImageURL;}
			set
			{
                base.LeftImageURL = value;
			}
		}

		/// <summary>
		/// Gets or sets css class for text container in the menu item.
		/// </summary>
		[DefaultValue( MenuItemLookDefaults.TextContainerCSSClass )]
		public override string TextContainerCSSClass
		{ 
			get{ return base.TextContainerCSSClass;}
			set{ base.TextContainerCSSClass = value;}
		}

		#endregion Overridden properties
	}
}
