/*
 * Declares the toolbar's enums and two pairs of interfaces, one pair for the toolbar and one for
 * each button. Each pair has a read side (IToolBarRendering, IToolBarItemRendering) and a write
 * side (IToolBarSetup, IToolBarItemSetup), and all four extend IObjectWithID. The read sides add
 * members with no setter: the items, templates, item looks and selected item on the toolbar, and
 * on each item its owning ToolBar, its ItemLook objects and its full image paths.
 */
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Tools.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.ToolBar
{
	public enum EButtonType
	{
		Regular,
		Toggle,
		DropDown
	}

	public enum ELayout
	{
		Horizontal,
		Vertical
	}

	/// <summary>
	/// Inherit is a member of this enum and of both alignment enums and the text-position enum. The
	/// item interfaces carry the same four properties as the toolbar, so a single item can hold
	/// Inherit in each.
	/// </summary>
	public enum EAppearanceMode
	{
		ImageOnly,
		ImageAndText,
		TextOnly,
		Inherit,
	}
    
	public enum EHorizontalAlign
	{
		Left,
		Center,
		Right,
		Inherit
	}

	public enum ETextPosition
	{
		ImageOverText,
		TextOverImage,
		TextLeftImageRight,
		ImageLeftTextRight,
		Inherit

	}

	public enum EVerticalAlign
	{
		Top,
		Middle,
		Bottom,
		Inherit
	}


    /// <summary>
    /// Default shares 0 with Min, and Max follows Pushed as 4, one past the last state and equal to
    /// the number of look states.
    /// </summary>
    public enum EToolBarLookState
    {
        Min=0
            ,Default=Min
        , Hover=1
        , Active=2
        , Pushed=3
        , Max
    }



	public interface IToolBarRendering
        : IObjectWithID
    {
		string CustomCSS { get; }
		ControlCollection Items { get; }
		ELayout Layout { get; }
		ETextPosition TextPosition { get;}
		EHorizontalAlign HorizontalAlign { get;}
		EVerticalAlign VerticalAlign { get;}
		EAppearanceMode AppearanceMode { get; }
		TemplateCollection Templates { get; }
		string ImageFilesPath { get; }
		string ScriptFilesPath { get; }
		string ImageBaseURL { get; }
		ItemLookCollection ItemLooks { get; }
		ToolBarItem SelectedItem { get; }
		string ClientSideOnItemSelect { get; }
		string ClientSideOnItemMouseOver { get; }
		string ClientSideOnItemMouseOut { get; }
        string ControlRootCSSClass { get;}
        string ControlRootTableCSSClass { get; }
        bool WidthRestrictionEnabled { get; }
	}

	public interface IToolBarSetup
        : IObjectWithID
    {
		string CustomCSS { set; }
		ELayout Layout { set; }
		ETextPosition TextPosition { set; }
		EHorizontalAlign HorizontalAlign { set; }
		EVerticalAlign VerticalAlign { set; }
		EAppearanceMode AppearanceMode { set; }
        string ImageFilesPath { set; }
		string ScriptFilesPath { set; }
		string ImageBaseURL { set; }
		string ClientSideOnItemSelect { set; }
		string ClientSideOnItemMouseOver { set; }
		string ClientSideOnItemMouseOut { set; }
        string ControlRootCSSClass { set; }
        string ControlRootTableCSSClass { set; }
        bool WidthRestrictionEnabled { set; }
	}

	public interface IToolBarItemRendering
        : IObjectWithID
    {
		/// <summary>
		/// ButtonType picks Regular, Toggle or DropDown. Pushed and ClientOnItemDropDown are
		/// separate members, and the interface does not tie them to a button type.
		/// </summary>
		EButtonType ButtonType { get; }
		EAppearanceMode AppearanceMode { get;}
		string Text { get; }
		string ToolTip { get;}
		EHorizontalAlign HorizontalAlign { get;}
		EVerticalAlign VerticalAlign { get;}
		ETextPosition TextPosition { get;}
		string TemplateID { get;}
		ToolBar ToolBar { get;}

		string ImageURL { get; }
		string ImageHoverURL { get; }
		string Look { get; }
		string LookDisabled { get; } 

		string KeyboardShortcut { get; }

		bool Pushed { get; }
		bool ShowEllipsis { get; }
		bool Disabled { get; } 

		string ClientOnItemSelect { get; }
		string ClientOnItemDropDown { get; }

		ItemLook CombinedLook { get; }
		ItemLook CombinedLookDisabled { get; }
        ItemLook GetItemLook();

        string ImageFullPath { get;}
        string ImageHoverFullPath { get;}     
	}

	/// <summary>
	/// Write side of an item. It has no ToolBar, ItemLook or full-path members, so those can only
	/// be read.
	/// </summary>
	public interface IToolBarItemSetup
        : IObjectWithID
    {
		EButtonType ButtonType { set;}
		EAppearanceMode AppearanceMode { set;}
		string Text { set;}
		string ToolTip { set;}
		EHorizontalAlign HorizontalAlign { set;}
		EVerticalAlign VerticalAlign { set;}
		ETextPosition TextPosition { set;}
		string TemplateID { set;}

		string ImageURL { set; }
		string ImageHoverURL { set; }
		string Look { set; }
		string LookDisabled { set; } 

		string KeyboardShortcut { set; }

		bool Pushed { set; }
		bool ShowEllipsis { set; }
		bool Disabled { set; } 

		string ClientOnItemSelect { set; }
		string ClientOnItemDropDown { set; }

	}
}
