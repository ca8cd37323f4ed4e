namespace Syncfusion.Mvc.Tools
{
    /// <summary>
    /// Represents the button style of both application menu and backstage ribbon button.
    /// </summary>
    public enum ButtonStyles
    {
        /// <summary>
        /// display button text as normally.
        /// </summary>
        Normal,

        /// <summary>
        /// display inverted triangle below button text.
        /// </summary>
        Split
    }

    /// <summary>
    ///  Specifies the banner style of the footer in application menu control.
    /// </summary>
    public enum BannerStyles
    {
        /// <summary>
        /// banner display as normal button
        /// </summary>
        Button,

        /// <summary>
        /// banner display with pagination
        /// </summary>
        Slider
    }

    /// <summary>
    /// Specifies the menu expand collapse style of both application menu and the backstage ribbon.
    /// </summary>
    public enum CollapseType
    {
        /// <summary>
        /// expression animation happens from left to right.
        /// </summary>
        Forward,

        /// <summary>
        /// expression animation happens from right to left.
        /// </summary>
        Backward,

        /// <summary>
        /// expression animation happens from left to right and right to left.
        /// </summary>
        Both,

        /// <summary>
        /// no expression animation or no collapse animation or menu does expand or collapse.
        /// </summary>
        None
    }

    /// <summary>
    ///  Specifies the menu animation image location of both application menu and the backstage ribbon.
    /// </summary>
    public enum ExpandCollapseImage
    {
        /// <summary>
        /// menu animation image is not displayed.
        /// </summary>
        None,

        /// <summary>
        /// menu animation image is displayed in left side.
        /// </summary>
        Left,

        /// <summary>
        /// menu animation image is displayed in right side.
        /// </summary>
        Right,

        /// <summary>
        /// menu animation image is displayed in both left and right side.
        /// </summary>
        Both
    }

    /// <summary>
    /// Specifies the type of menu in the expansion part of the application menu control.
    /// </summary>
    public enum AppMenuType
    {
        /// <summary>
        /// application menu styles 
        /// </summary>
        ApplicationMenu,

        /// <summary>
        /// displays the back stage page
        /// </summary>
        BackStagePage,

        /// <summary>
        /// neither back stage page also application menu styles
        /// </summary>
        None
    }

    /// <summary>
    /// Specifies the Display format of application menu.
    /// </summary>
    public enum DisplayFormat
    {
        /// <summary>
        /// Display menu items as cloud
        /// </summary>
        Cloud,

        /// <summary>
        /// Display menu items in list
        /// </summary>
        List
    }
}
