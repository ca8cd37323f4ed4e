namespace Syncfusion.Web.UI.WebControls.Tools
{
    #region Splitter enums

    /// <summary> 
    /// Specifies the layout.
    /// </summary> 
    public enum SplitterLayout
    {
        /// <summary> 
        /// Specifies horizontal layout.
        /// </summary> 
        Horizontal,
        /// <summary> 
        /// Specifies vertical layout.
        /// </summary> 
        Vertical
    }

    /// <summary> 
    /// Specifies the collapse mode.
    /// </summary>
    public enum SplitterBarCollapseMode
    {
        /// <summary> 
        /// Doesn't display the collapse buttons.
        /// </summary> 
        None,
        /// <summary> 
        /// Display collapse buttons for the element after the bar (right or bottom).
        /// </summary> 
        Forward,
        /// <summary> 
        /// Display the collapse buttons for the element before the bar (left or top).
        /// </summary> 
        Backward,
        /// <summary> 
        /// Display the collapse buttons for the both (left and right) or (top and bottom) element.
        /// </summary> 
        Both
    }

    /// <summary> 
    /// Specifies the scrolling mode.
    /// </summary>
    public enum SplitterScrollingMode
    {
        /// <summary> 
        /// Doesn't display the scrollbars.
        /// </summary> 
        None,
        /// <summary> 
        /// Display the horizontal scrollbar.
        /// </summary> 
        Horizontal,
        /// <summary> 
        /// Display the vertical scrollbar.
        /// </summary>
        Vertical,
        /// <summary> 
        /// Display the horizontal and vertical scrollbars.
        /// </summary> 
        Both
    }

    /// <summary> 
    /// Specifies how to resize the elements.
    /// </summary>
    public enum SplitterResizeMode
    {
        /// <summary> 
        /// Resize the adjacent element to increase or decrease the split region (right or bottom).
        /// </summary>
        AdjancentPane,
        /// <summary> 
        /// Resize the last element to increase the split region. 
        /// </summary> 
        EndPane,
        /// <summary> 
        /// Resize the adjacent element proportionally to Increase or Decrease the split region. 
        /// </summary> 
        Proportional
    }

    /// <summary> 
    /// Specifies the slide direction in auto-restore mode.
    /// </summary>
    public enum SplitterSlideDirection
    {
        /// <summary> 
        /// Slides the splitter box from Left to Right.
        /// </summary> 
        Right,
        /// <summary>
        /// Slides the splitter box from Right to Left.
        /// </summary>
        Left,
        /// <summary> 
        /// Slides the splitter box from Bottom to Top.
        /// </summary>
        Top,
        /// <summary> 
        /// Slides the splitter box from Top to Bottom.
        /// </summary>
        Bottom
    }

    /// <summary>
    /// Specifies the type of a splitter child element.
    /// </summary>
    internal enum ESplitterChildType
    {
        /// <summary>
        /// A split pane.
        /// </summary>
        SplitPane,
        /// <summary>
        /// A splitter bar.
        /// </summary>
        SplitterBar,
        /// <summary>
        /// A sliding pane.
        /// </summary>
        SlidingPane,
        /// <summary>
        /// A sliding zone.
        /// </summary>
        SlidingZone
    }
    #endregion
}
