namespace Syncfusion.Android.TabView
{
    /// <summary>
    /// How headers that do not fit are reached.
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
        // No header elements in the tab header.
        NoHeader
    }

    public enum TabHeaderPosition
    {
        Top,
        Bottom
    }

    public enum SelectionIndicatorPosition
    {
        Top,
        Bottom,
        Fill,
    }

    public enum CenterButtonDisplayMode
    {
        Text,
        Image,
        ImageWithText,
    }

    public enum OverflowButtonDisplayMode
    {
        Text,
        Image,
        ImageWithText,
    }

    /// <summary>
    /// How wide a tab header is: an equal share, its text's width, or the least that shows it.
    /// </summary>
    public enum TabWidthMode
    {
        Default,
        BasedOnText,
        Minimal
    }

    internal enum TabHeaderDirection
    {
        LeftToRight,
        RightToLeft
    }
}
