namespace Syncfusion.iOS.TabView
{
    /// <summary>
    /// Specifies the Over flow mode of area on SfTabView.
    /// </summary>
    public enum OverflowMode
    {
        /// <summary>
        /// Allows to scroll items in sftabview.
        /// </summary>
        Scroll,
        /// <summary>
        /// Allows to see the dropdown view to view the items in sftabview.
        /// </summary>
        DropDown,
        /// <summary>
        /// Allows to see the center button view.
        /// </summary>
        CenterButton
    }

    /// <summary>
    /// Specifies the SfTabItem display mode on SfTabView.
    /// </summary>
    public enum TabDisplayMode
    {
        /// <summary>
        /// Specifies only image can be show in SfTabHeaderItem initially.
        /// </summary>
        Image,
        /// <summary>
        /// Specifies only image text can be show in SfTabHeaderItem initially.
        /// </summary>
		Text,
        /// <summary>
        /// Specifies only image and image text can be show in SfTabHeaderItem initially.
        /// </summary>
        ImageWithText,
        // No header elements in SfTabHeaderItem.
        NoHeader
    }

    /// <summary>
    /// Specifies tab header position on SfTabView.
    /// </summary>
    public enum TabHeaderPosition
    {
        /// <summary>
        /// Specifies the tab header has been placed on top of SfTabView.
        /// </summary>
        Top,
        /// <summary>
        /// Specifies the tab header has been placed bottom of SfTabView.
        /// </summary>
        Bottom
    }

    /// <summary>
    /// Specifies the text and icon selection indicator position on SfTabView.
    /// </summary>
    public enum SelectionIndicatorPosition
    {
        /// <summary>
        /// Allows us to place the text and icon selection indicator display on Top of header item
        /// </summary>
        Top,
        /// <summary>
        /// Allows us to place the text and icon selection indicator display on Bottom of header item
        /// </summary>
        Bottom,
        /// <summary>
        /// Allows us to place the text and icon selection indicator display completely fill on selected header item
        /// </summary>
        Fill,
    }
    /// <summary>
    /// Specifies the CenterButtonDisplayMode on SfTabView
    /// </summary>
    public enum CenterButtonDisplayMode
    {
        /// <summary>
        /// Specifies only image text can be show in center button initially.
        /// </summary>
        Text,
        /// <summary>
        /// Specifies only image can be show in center button initially.
        /// </summary>
        Image,
        /// <summary>
        /// Specifies only image text can be show in center button initially.
        /// </summary>
        ImageWithText,
    }

    /// <summary>
    /// Specifies the OverflowButtonDisplayMode on SfTabView.
    /// </summary>
    public enum OverflowButtonDisplayMode
    {
        /// <summary>
        /// Specifies only image text can be show in overflow tab initially.
        /// </summary>
        Text,
        /// <summary>
        /// Specifies only image can be show in overflow tab initially.
        /// </summary>
        Image,
        /// <summary>
        /// Specifies only image text can be show in overflow tab initially.
        /// </summary>
        ImageWithText,
    }
}
