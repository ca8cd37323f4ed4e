/*
 * Declares the shared vocabulary of a toolbar control: enumerations for layout, alignment, text
 * placement, button kind and item look, plus three interfaces. IToolBarSetup is a write-only view
 * and IToolBarRendering a read-only view of largely the same toolbar settings, so one party can
 * fill a toolbar and another can read it back for output. Only the rendering view exposes the item
 * list, templates and item looks. IToolBarItemSetup carries per-item settings, several of which
 * repeat toolbar-level ones such as text position, alignment and appearance mode.
 */
using System.Collections;
using Syncfusion.Web.UI.WebControls.Tools.Common;


namespace Syncfusion.Web.UI.WebControls.Tools.ToolBarControl
{
    #region Enumerators

    /// <summary>
    /// Default and Min share the value 0, and Max sits one past Pushed, so the half-open range from
    /// Min to Max spans exactly the four looks 0 to 3, and Max minus Min gives 4.
    /// </summary>
    public enum ItemLookState
    {
        Min = 0,
        /// <summary>
        /// Because Default and Min are the same value, ToString on 0 may print either name, and a
        /// switch cannot have separate case labels for them.
        /// </summary>
        Default = Min,
        Hover = 1,
        Active = 2,
        Pushed = 3,
        Max = 4,
    }

    public enum Layout
    {
        Horisontal,
        Vertical,
    }

    public enum TextPosition
    {
        ImageOverText,
        TextOverImage,
        TextLeftImageRight,
        ImageLeftTextRight,
        Inherit
    }

    public enum ToolBarButtonType
    {
        Regular,
        Toggle,
        DropDown,
    }

    public enum VerticalAlign
    {
        Top,
        Middle,
        Bottom,
        Inherit
    }
    #endregion Enumerators

    #region Interfaces

    /// <summary>
    /// Every member is set-only, so code holding this interface can configure an item but never
    /// read a setting back.
    /// </summary>
    public interface IToolBarItemSetup : IObjectWithID
    {
        ToolBarButtonType ButtonType { set; }
        AppearanceMode AppearanceMode { set; }
        string NavigateUrl { set; }
        string Text { set; }
        string ToolTip { set; }
        bool Visible { set; }
        HorizontalAlign HorizontalAlign { set; }
        VerticalAlign VerticalAlign { set; }
        TextPosition TextPosition { set; }
        string TemplateID { set; }
        string ImagePath { set; }
        string ImageHoverPath { set; }
        string Look { set; }
        string LookDisabled { set; }
        string KeyboardShortcut { set; }
        bool Pushed { set; }
        bool ShowEllipsis { set; }
        bool TextWrap { set; }
        bool Disabled { set; }
        string ClientOnItemSelect { set; }
        string ClientOnItemDropDown { set; }
    }

    public interface IToolBarRendering
    {
        string ClientObjectId { get; }

        string CustomCSS { get; }

        /// <summary>
        /// This is a non-generic IList, so the compiler does not restrict what element type the
        /// list holds.
        /// </summary>
        IList Items { get; }

        Layout Layout { get; }

        TextPosition TextPosition { get; }

        HorizontalAlign HorizontalAlign { get; }
        
        VerticalAlign VerticalAlign { get; }
        
        AppearanceMode AppearanceMode { get;}

        TemplateCollection Templates { get; }

        string ImageFilesPath { get; }

        string ScriptFilesPath { get; }

        string ImageBaseURL { get; }

        ToolBarItemLookCollection ItemLooks { get; }

        string ClientSideOnItemSelect { get; }

        string ClientSideOnItemMouseOver { get; }

        string ClientSideOnItemMouseOut { get; }

        string ControlRootCSSClass { get; }

        string ControlRootTableCSSClass { get; }

        string ControlTableCSSClass { get; }

        bool WidthRestrictionEnabled { get; }

        bool Locked { get; }

        bool IsFloating { get; }

        string Caption { get; }

        string ControlCaptionCSSClass { get; }

        string ControlChevronCSSClass { get; }

        string ClientSideOnDragStart { get; }

        string ClientSideOnDrag { get; }

        string ClientSideOnDragEnd { get; }

        string ClientSideOnDockElementClick { get; }
    }

    public interface IToolBarSetup
    {
        string ClientObjectId { set; }

        string CustomCSS { set; }

        Layout Layout { set; }

        TextPosition TextPosition { set; }

        HorizontalAlign HorizontalAlign { set; }

        VerticalAlign VerticalAlign { set; }

        AppearanceMode AppearanceMode { set; }

        string ImageFilesPath { set; }

        string ScriptFilesPath { set; }

        string ImageBaseURL { set; }

        string ClientSideOnItemSelect { set; }

        string ClientSideOnItemMouseOver { set; }

        string ClientSideOnItemMouseOut { set; }

        string ControlRootCSSClass { set; }

        string ControlRootTableCSSClass { set; }

        string ControlTableCSSClass { set; }

        /// <summary>
        /// WidthRestrictionEnabled, Locked and IsFloating are the only boolean settings here; every
        /// other setting is either a string or an enum.
        /// </summary>
        bool WidthRestrictionEnabled { set; }

        bool Locked { set; }

        bool IsFloating { set; }

        string Caption { set; }

        string ControlCaptionCSSClass { set; }

        string ControlChevronCSSClass { set; }

        string ClientSideOnDragStart { set; }

        string ClientSideOnDrag { set; }

        string ClientSideOnDragEnd { set; }

        string ClientSideOnDockElementClick { set; }
    }

    #endregion Interfaces
}
