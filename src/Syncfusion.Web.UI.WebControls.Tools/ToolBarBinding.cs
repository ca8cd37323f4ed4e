/*
 * Stores the settings a toolbar binding holds for building items from a data source: six item
 * properties (button type, appearance mode, text position, pushed, ellipsis, text wrap), each with
 * a string property of the same name plus Field. Every property keeps its value in view state
 * through the inherited GetViewStateValue and SetViewStateValue helpers. Each is keyed by its own
 * property name and falls back to the matching constant in ToolBarItemDefaults. The DefaultValue
 * attributes name those same constants, so designer persistence and the runtime fallback agree.
 * ToolBarItemBindingCollection adds typed indexed access over the base collection.
 */
#region Using directives

using System;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Tools.Common;
using Syncfusion.Web.UI.WebControls.Tools.ToolBarControl;

#endregion

namespace Syncfusion.Web.UI.WebControls.Tools
{
	#region ToolBarItemBinding
	/// <summary>
	/// Data binding settings for toolbar items.
	/// </summary>
	[Serializable]
	public class ToolBarItemBinding : CommonItemBinding, IToolBarItemDefaultBinding, IToolBarItemDataBinding
	{
		#region ToolBarItem ToolBar Properties

		/// <summary>
		/// Gets or sets ButtonType.
		/// </summary>
		[DefaultValue( ToolBarItemDefaults.ButtonType ), 
		Description("The default ButtonType value for all items when data " +
			"binding."),
		CategoryEx(CategoryExAttribute.ECategory.Data),  Browsable(true), Bindable(true)]
		public ToolBarButtonType ButtonType
		{
			get
			{
				// The key string must match the setter's key exactly, or the getter reads a
				// different entry than the setter writes. The cast unboxes, so the object stored
				// under this key must be a boxed ToolBarButtonType, otherwise it throws
				// InvalidCastException.
				return (ToolBarButtonType)GetViewStateValue("ButtonType", ToolBarItemDefaults.ButtonType);
			}
			set
			{
				// The default passed here is the constant the getter falls back to and the
				// DefaultValue attribute names. Changing one of the three without the others lets
				// the designer, the setter and the getter disagree about which value counts as the
				// default.
				SetViewStateValue("ButtonType", value, ToolBarItemDefaults.ButtonType);
			}
		}

		/// <summary>
		/// Gets or sets AppearanceMode.
		/// </summary>
		[DefaultValue( ToolBarItemDefaults.AppearanceMode ), 
		Description("The default AppearanceMode value for all items when " +
			"data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Data),  Browsable(true), Bindable(true)]
		public AppearanceMode AppearanceMode
		{
			get
			{
				// When nothing is stored this returns AppearanceMode.Inherit, taken from
				// ToolBarItemDefaults; TextPosition below follows the same pattern.
				return (AppearanceMode)GetViewStateValue("AppearanceMode", ToolBarItemDefaults.AppearanceMode);
			}
			set
			{
				SetViewStateValue("AppearanceMode", value, ToolBarItemDefaults.AppearanceMode);
			}
		}

		/// <summary>
		/// Gets or sets TextPosition.
		/// </summary>
		[DefaultValue( ToolBarItemDefaults.TextPosition ), 
		Description("The default TextPosition value for all items when " +
			"data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Data),  Browsable(true), Bindable(true)]
		public TextPosition TextPosition
		{
			get
			{
				return (TextPosition)GetViewStateValue("TextPosition", ToolBarItemDefaults.TextPosition);
			}
			set
			{
				SetViewStateValue("TextPosition", value, ToolBarItemDefaults.TextPosition);
			}
		}

		/// <summary>
		/// Gets or sets Pushed.
		/// </summary>
		[DefaultValue( ToolBarItemDefaults.Pushed ), 
		Description("The default Pushed value for all items when data " +
			"binding."),
		CategoryEx(CategoryExAttribute.ECategory.Data),  Browsable(true), Bindable(true)]
		public bool Pushed
		{
			get
			{
				// Unboxing to bool requires the stored object to be a bool exactly; a stored
				// string such as "true" would throw rather than convert.
				return (bool)GetViewStateValue("Pushed", ToolBarItemDefaults.Pushed);
			}
			set
			{
				SetViewStateValue("Pushed", value, ToolBarItemDefaults.Pushed);
			}
		}

		/// <summary>
		/// Gets or sets ShowEllipsis.
		/// </summary>
		[DefaultValue( ToolBarItemDefaults.ShowEllipsis ), 
		Description("The default ShowEllipsis value for all items when " +
			"data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Data),  Browsable(true), Bindable(true)]
		public bool ShowEllipsis
		{
			get
			{
				return (bool)GetViewStateValue("ShowEllipsis", ToolBarItemDefaults.ShowEllipsis);
			}
			set
			{
				SetViewStateValue("ShowEllipsis", value, ToolBarItemDefaults.ShowEllipsis);
			}
		}

		/// <summary>
		/// Gets or sets TextWrap.
		/// </summary>
		[DefaultValue( ToolBarItemDefaults.TextWrap ), 
		Description("The default TextWrap value for all items when data " +
			"binding."),
		CategoryEx(CategoryExAttribute.ECategory.Data),  Browsable(true), Bindable(true)]
		public bool TextWrap
		{
			get
			{
				// Unlike Pushed and ShowEllipsis, the fallback here is true, because
				// ToolBarItemDefaults.TextWrap is true. A binding only reports false after false
				// has been set explicitly.
				return (bool)GetViewStateValue("TextWrap", ToolBarItemDefaults.TextWrap);
			}
			set
			{
				SetViewStateValue("TextWrap", value, ToolBarItemDefaults.TextWrap);
			}
		}


		#endregion

		#region ToolBarItem Field Properties

		/// <summary>
		/// Gets or sets ButtonTypeField.
		/// </summary>
		[DefaultValue(""), 
			Description("XML attribute name to use for a node's ButtonType property " +
			"when data binding."),
			CategoryEx(CategoryExAttribute.ECategory.Fields),  Browsable(true), Bindable(true),
			TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter))]
		public string ButtonTypeField
		{
			get
			{
				// The Field properties store a plain name string, with an empty string as both the
				// fallback and the DefaultValue. In the designer, DataSourceViewSchemaConverter
				// offers the field names from the bound data source's schema as choices for this
				// string.
				return (string)GetViewStateValue( "ButtonTypeField", "");
			}
			set
			{
				// Because the fallback is also an empty string, setting "" reads back the same as
				// never setting the property at all.
				SetViewStateValue( "ButtonTypeField", value, "");
			}
		}

		/// <summary>
		/// Gets or sets AppearanceModeField.
		/// </summary>
		[DefaultValue(""), 
		Description("XML attribute name to use for a node's AppearanceMode " +
			"property when data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Fields),  Browsable(true), Bindable(true),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter))]
		public string AppearanceModeField
		{
			get
			{
				return (string)GetViewStateValue( "AppearanceModeField", "");
			}
			set
			{
				SetViewStateValue( "AppearanceModeField", value, "");
			}
		}

		/// <summary>
		/// Gets or sets TextPositionField.
		/// </summary>
		[DefaultValue(""), 
		Description("XML attribute name to use for a node's TextPosition " +
			"property when data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Fields),  Browsable(true), Bindable(true),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter))]
		public string TextPositionField
		{
			get
			{
				return (string)GetViewStateValue( "TextPositionField", "");
			}
			set
			{
				SetViewStateValue( "TextPositionField", value, "");
			}
		}

		/// <summary>
		/// Gets or sets PushedField.
		/// </summary>
		[DefaultValue(""), 
		Description("XML attribute name to use for a node's Pushed property " +
			"when data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Fields),  Browsable(true), Bindable(true),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter))]
		public string PushedField
		{
			get
			{
				return (string)GetViewStateValue( "PushedField", "");
			}
			set
			{
				SetViewStateValue( "PushedField", value, "");
			}
		}

		/// <summary>
		/// Gets or sets ShowEllipsisField.
		/// </summary>
		[DefaultValue(""), 
		Description("XML attribute name to use for a node's ShowEllipsis " +
			"property when data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Fields),  Browsable(true), Bindable(true),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter))]
		public string ShowEllipsisField
		{
			get
			{
				return (string)GetViewStateValue( "ShowEllipsisField", "");
			}
			set
			{
				SetViewStateValue( "ShowEllipsisField", value, "");
			}
		}

		/// <summary>
		/// Gets or sets TextWrapField.
		/// </summary>
		[DefaultValue(""), 
		Description("XML attribute name to use for a node's TextWrap property " +
			"when data binding."),
		CategoryEx(CategoryExAttribute.ECategory.Fields),  Browsable(true), Bindable(true),
		TypeConverter(typeof(System.Web.UI.Design.DataSourceViewSchemaConverter))]
		public string TextWrapField
		{
			get
			{
				return (string)GetViewStateValue( "TextWrapField", "");
			}
			set
			{
				SetViewStateValue( "TextWrapField", value, "");
			}
		}

		#endregion

		#region ICommonItemBinding.ParentIdField Hidings

		/// <summary>
		/// Gets or sets ParentIDField.
		/// </summary>
		[Bindable(false), Browsable(false)]
		public override string ParentIDField
		{
			// Both accessors only forward to the base member. What the override adds is the
			// Bindable(false) and Browsable(false) attributes, which keep ParentIDField out of the
			// property grid and the binding pickers for toolbar bindings while keeping the
			// inherited storage.
			get
			{
				return base.ParentIDField;
			}
			set
			{
				base.ParentIDField = value;
			}
		}

		#endregion

	}

	#endregion

	#region ToolBarItemBindingCollection

	//************************************************************
	// ToolBarItemBindingCollection
	//************************************************************
	/// <summary>
	/// Collection of ToolBarItemBinding objects.
	/// </summary>
	[Serializable]
	public class ToolBarItemBindingCollection : CommonItemBindingCollection
	{
		/// <summary>
		/// Gets or sets individual ToolBarItemBinding objects.
		/// </summary>
		public virtual ToolBarItemBinding this[int nIdx]
		{
			get
			{ 
				// The as cast returns null, rather than throwing, when the element at nIdx is not
				// a ToolBarItemBinding; an out-of-range index is left to the base indexer.
				return base[nIdx] as ToolBarItemBinding;
			}
			set
			{
				// The value goes to the base indexer unchanged, so this indexer adds no type check
				// of its own.
				base[nIdx] = value;
			}
		}
	}


	#endregion

}
