namespace Syncfusion.XForms.TabView
{
    /// <summary>
    /// Where the tab headers sit: above or below the content.
    /// </summary>
    public enum TabHeaderPosition
    {
        Top,
        Bottom,
    }

    /// <summary>
    /// Where the selection indicator is drawn on the selected header.
    /// </summary>
    public enum SelectionIndicatorPosition
    {
        Top,
        Bottom,
        Fill
    }

    /// <summary>
    /// How headers that do not fit are reached: by scrolling, through a drop-down, or around a center button.
    /// </summary>
    public enum OverflowMode
    {
        Scroll,
        DropDown,
        CenterButton
    }

    /// <summary>
    /// What a tab header shows.
    /// </summary>
    public enum TabDisplayMode
    {
        Image,
        Text,
        ImageWithText,
        NoHeader,
    }

    /// <summary>
    /// What the center button shows.
    /// </summary>
    public enum CenterButtonDisplayMode
    {
        Text,
        Image,
        ImageWithText,
    }

    /// <summary>
    /// What the overflow button shows.
    /// </summary>
    public enum OverflowButtonDisplayMode
    {
        Text,
        Image,
        ImageWithText
    }
}
