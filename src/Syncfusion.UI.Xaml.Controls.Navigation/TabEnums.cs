namespace Syncfusion.UI.Xaml.Controls.Navigation
{
    /// <summary>
    /// Side of the tab control on which the tab strip is placed.
    /// </summary>
    public enum TabStripPlacement
    {
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>
    /// When the tab strip shows its scroll buttons.
    /// </summary>
    public enum TabScrollButtonVisibility
    {
        Visible,
        Collapsed,
        Auto
    }

    /// <summary>
    /// Where close buttons are shown for the tabs.
    /// </summary>
    public enum CloseButtonType
    {
        Common,
        Individual,
        Both,
        IndividualOnMouseOver,
        Hide,
        Extended
    }

    /// <summary>
    /// Which part of a selected tab's header is highlighted.
    /// </summary>
    public enum SelectionStyle
    {
        HeaderText,
        CompleteHeader
    }

    /// <summary>
    /// Side of the header text on which a tab's icon is placed.
    /// </summary>
    public enum TabIconPosition
    {
        Left,
        Right
    }
}
