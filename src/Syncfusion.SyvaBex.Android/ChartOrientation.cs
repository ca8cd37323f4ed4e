/*
 * The three orientation choices; Auto is the zero value.
 */
namespace Syncfusion.SyvaBex.Android
{
    internal enum ChartOrientation
    {
        Auto = 0,
        Vertical = 1,
        Horizontal = 2
    }
    
}
