namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Built-in looks of the controls; None and Custom leave the look to a custom CSS class.
    /// </summary>
    public enum Skins
    {
        Office2007Blue,
        Office2007Black,
        Office2007Silver,
        Vista,
        Midnight,
        Sandune,
        VS2010,
        Blend,
        Almond,
        Blueberry,
        Olive,
        Turquoise,
        Marble,
        Monochrome,
        Metro,
        None,
        Custom
    }

    /// <summary>
    /// Kind of resource the resource handler serves (the "k" value of its URL).
    /// </summary>
    public enum ResourceType
    {
        js,
        css,
        img
    }

    /// <summary>
    /// Scripts shared by several controls; CommonScriptsCollection maps them to embedded resources.
    /// Jquery has no entry there: jQuery itself is loaded by the page.
    /// </summary>
    public enum CommonScripts
    {
        sfUtility,
        JQueryUI,
        JQueryLinq,
        JQueryTmpl,
        SfCommon,
        SfScrollPanel,
        Jquery
    }

    /// <summary>
    /// How a script descriptor property is written: as a plain option or as a component reference.
    /// </summary>
    public enum ExpressionType
    {
        Script,
        ComponentReference
    }

    public enum InputMode
    {
        Insert,
        Overwrite
    }

    /// <summary>
    /// Which value of a masked box is posted: the text without the mask's literals, or as shown.
    /// </summary>
    public enum BindingModes
    {
        StrippedValue,
        MaskedValue
    }

    public enum WaitingPopupShape
    {
        Circle,
        Square
    }

    public enum GenericDropDownPopupDirection
    {
        Down,
        Up
    }

    public enum GenericDropDownPopupHorizontalDistance
    {
        Left,
        Right
    }

    public enum GenericDropDownPopupContentsAlignment
    {
        Left,
        Right
    }

    /// <summary>
    /// Marks the attributes that name a control's embedded script or stylesheet.
    /// </summary>
    public interface IResourceAttribute
    {
        string ResourceName { get; set; }
    }
}
