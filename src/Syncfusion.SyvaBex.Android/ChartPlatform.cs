/*
 * Picks the Android value from a per-platform pair and ignores the iOS one.
 */
namespace Syncfusion.SyvaBex.Android
{
    internal static class ChartPlatform
    {
        internal static T OnPlatform<T>(T ios, T droid)
        {
            return droid;
        }
    }
}
