/*
 * Defines an assembly-internal enum naming two navigation axes, horizontal and vertical.
 */
namespace Syncfusion.Android.TabView
{
    enum NavigationDirection
    {
        /// <summary>
        /// Horizontal is zero, so any unset value of this enum defaults to it.
        /// </summary>
        Horizontal,
        Vertical
    }
}
