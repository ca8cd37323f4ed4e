using System;

namespace Syncfusion.UI.Xaml.SunburstChart
{
    /// <summary>
    /// Specifies the docking position.
    /// </summary>
    public enum ChartDock
    {
        /// <summary>
        /// Docks to the left.
        /// </summary>
        Left,

        /// <summary>
        /// Docks to the top.
        /// </summary>
        Top,

        /// <summary>
        /// Docks to the right.
        /// </summary>
        Right,

        /// <summary>
        /// Docks to the bottom.
        /// </summary>
        Bottom

    }

    /// <summary>
    /// The Orientation property for Chart (vertical, horizontal) to set for Base elements.
    /// </summary>
    /// <exclude/>
    internal enum ChartOrientation
    {
        /// <summary>
        /// Orientation in Default,x-axis control default has horizontal orientation and y-axis control axis default has vertical orientation
        /// </summary>
        Default,

        /// <summary>
        /// The orientation of the object is horizontal(X-axis). 
        /// </summary>
        Horizontal,

        /// <summary>
        /// The orientation of the object is vertical.(Y-axis)
        /// </summary>
        Vertical
    }

    /// <summary>
    /// Specifies the way to trim the label text when enabled.
    /// </summary>
    public enum LabelOverflowMode
    {
        /// <summary>
        /// Specifies the label to be trimmed when enabled.
        /// </summary>
        Trim,

        /// <summary>
        /// Specifies the label to be hidden when enabled.
        /// </summary>
        Hide
    }

    /// <summary>
    /// Specifies the orientation to render the segment labels.
    /// </summary>
    public enum LabelRotationMode
    {
        /// <summary>
        /// Specifies the labels to be rotated at the specific segment angle.
        /// </summary>
        Angle,

        /// <summary>
        /// Specifies the labels in a normal rendering orientation.
        /// </summary>
        Normal
    }

    /// <summary>
    /// Enumerates the actions that can be performed when a legend item is clicked(in built support).
    /// </summary>
    public enum LegendClickAction
    {
        /// <summary>
        /// The segments which are linked with the corresponding legend items will be set visible or 
        /// hidden on legend item click.
        /// </summary>
        ToggleSegmentVisibility,

        /// <summary>
        /// The segment which are linked with the corresponding legend item will be selected on legend 
        /// item click.
        /// </summary>
        ToggleSegmentSelection,

        /// <summary>
        /// The segments which are linked with the corresponding legend items will not perform 
        /// any action on legend item click.
        /// </summary>
        None
    }

    /// <summary>
    /// Specifies the appearance of a selected segment.
    /// </summary>
    public enum SelectionDisplayMode
    {
        /// <summary>
        /// Change the color of a selected segment by using of SelectionBrush property.
        /// </summary>
        HighlightByColor,

        /// <summary>
        /// Uses SelectionOpacity for rendering a selected segment.
        /// </summary>
        HighlightByOpacity,

        /// <summary>
        /// Show a border for a selected segment with SelectionStrokeBrush and SelectionStrokeWidth being specified.
        /// </summary>
        HighlightByStrokeColor
    }

    /// <summary>
    /// Defines the mode of selection in <see cref="SyvaBex"/>
    /// </summary>
    public enum SelectionMode
    {
        /// <summary>
        /// The segments are being selected when the mouse hovers on the segment. 
        /// </summary>
        MouseMove,

        /// <summary>
        ///  The segments are being selected when the mouse is being leftclicked on the segment.
        /// </summary>
        MouseClick,

        /// <summary>
        /// The segments are being selected on both MouseMove and MouseClick.
        /// </summary>
        Both
    }

    /// <summary>
    /// The type to select a particular section of the segments in SyvaBex.
    /// </summary>
    public enum SelectionType
    {
        /// <summary>
        ///  A single child segment will be selected.  
        /// </summary>
        Child,

        /// <summary>
        /// The child segment and its sibling will be selected.  
        /// </summary>
        Group,

        /// <summary>
        /// Both parent and child segments being selected individually.
        /// </summary>
        Single,

        /// <summary>
        /// Child segments will be selected along with its sibling, parent hierarchy and sibling's of parent.
        /// </summary>
        Parent
    }

    /// <summary>
    /// Specifies the different types of animations available. 
    /// </summary>
    public enum AnimationType
    {
        /// <summary>
        /// Specifies the segments to be animated with rotation effect.
        /// </summary>
        Rotation,

        /// <summary>
        /// Specifies the segments to be animated with fade effect.
        /// </summary>
        FadeIn
    }

    /// <summary>
    /// Specifies the type of the legend icon rendered.
    /// </summary>
    public enum SunburstLegendIcon
    {
        /// <summary>
        /// Specifies the legend icon rendered as Circle.
        /// </summary>
        Circle,

        /// <summary>
        /// Specifies the legend icon rendered as Cross.
        /// </summary>
        Cross,

        /// <summary>
        /// Specifies a custom legend icon.
        /// </summary>
        Custom,

        /// <summary>
        /// Specifies the legend icon rendered as Diamond.
        /// </summary>
        Diamond,

        /// <summary>
        /// Specifies the legend icon rendered as Pentagon.
        /// </summary>
        Pentagon,

        /// <summary>
        /// Specifies the legend icon rendered as Rectangle.
        /// </summary>
        Rectangle,

        /// <summary>
        /// Specifies the legend icon rendered as Triangle.
        /// </summary>
        Triangle
    }

    /// <summary>
    /// Represents the type of the color palette that can be used in SyvaBex.
    /// </summary>
    public enum SunburstColorPalette
    {
        /// <summary>
        /// Default ColorModel in SyvaBex with Metro color collection.
        /// </summary>
        Metro,

        /// <summary>
        /// Pick Colors from the Interior property
        /// </summary>
        Custom,

        /// <summary>
        /// For SyvaBex with AutumnBright palette.
        /// </summary>
        AutumnBright,

        /// <summary>
        /// For SyvaBex with FloraHues palette.
        /// </summary>
        FloraHues,

        /// <summary>
        /// For SyvaBex with Pineapple palette.
        /// </summary>
        Pineapple,

        /// <summary>
        /// For SyvaBex with TomatoSpectrum palette.
        /// </summary>
        TomatoSpectrum,

        /// <summary>
        /// For SyvaBex with RedChrome palette.
        /// </summary>
        RedChrome,

        /// <summary>
        /// For SyvaBex with PurpleChrome palette.
        /// </summary>
        PurpleChrome,

        /// <summary>
        /// For SyvaBex with BlueChrome palette.
        /// </summary>
        BlueChrome,

        /// <summary>
        /// For SyvaBex with GreenChrome palette.
        /// </summary>
        GreenChrome,

        /// <summary>
        /// For SyvaBex with Elite palette.
        /// </summary>
        Elite,

        /// <summary>
        /// For SyvaBex with SandyBeach palette.
        /// </summary>
        SandyBeach,

        /// <summary>
        /// For SyvaBex with LightCandy palette.
        /// </summary>
        LightCandy,

        /// <summary>
        /// For SyvaBex with Natural palette.
        /// </summary>
        Natural
    }
}
