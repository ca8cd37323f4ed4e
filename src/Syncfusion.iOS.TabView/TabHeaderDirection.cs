/*
 * Lists the two header layout directions, left-to-right and right-to-left, for internal use.
 */
namespace Syncfusion.iOS.TabView
{
    internal enum TabHeaderDirection
    {
        LeftToRight,
        RightToLeft
    }
}
