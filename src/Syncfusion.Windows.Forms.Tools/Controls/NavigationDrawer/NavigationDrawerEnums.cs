namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The looks of a <see cref="NavigationDrawer"/>: Default takes its colours from the drawer's
    /// visual style, the Office 2016 looks from their renderers.
    /// </summary>
    public enum NavigationDrawerStyle
    {
        Default,
        Office2016Colorful,
        Office2016White,
        Office2016DarkGray,
        Office2016Black
    }

    /// <summary>
    /// How an opened drawer meets the content: over it, or pushing it aside.
    /// </summary>
    public enum DrawerTransition
    {
        /// <summary>The drawer slides over the content.</summary>
        SlideOnTop,

        /// <summary>The drawer pushes the content aside by its width.</summary>
        Push
    }
}
